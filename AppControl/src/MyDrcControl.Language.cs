using System;

namespace AppControl
{
    /// <summary>Relabelling of MyDrcControl from the language tables.</summary>
    public partial class MyDrcControl
    {
        /// <summary>
        /// Sets the labels of the value boxes from a comma-separated list (the counterpart of
        /// GetLableText): "Ratio,Hold,Attack,Release,Knee", or with the threshold label first when
        /// six names are given. A leading controlIndex, as GetLableText writes it, is dropped.
        /// Null or empty text changes nothing; missing names keep their labels.
        /// </summary>
        public void SetLanguage(string controlIndex, string nameAndTexts)
        {
            if (string.IsNullOrEmpty(nameAndTexts))
            {
                return;
            }
            if (!string.IsNullOrEmpty(controlIndex) && nameAndTexts.StartsWith(controlIndex, StringComparison.Ordinal))
            {
                nameAndTexts = nameAndTexts.Substring(controlIndex.Length);
            }
            string[] names = nameAndTexts.Split(',');
            MyLable[] labels = names.Length >= 6
                ? new MyLable[] { this.lbl_Thrd, this.lbl_Ratio, this.lbl_Hold, this.lbl_Attack, this.lbl_Release, this.lbl_Knee }
                : new MyLable[] { this.lbl_Ratio, this.lbl_Hold, this.lbl_Attack, this.lbl_Release, this.lbl_Knee };
            for (int i = 0; i < labels.Length && i < names.Length; i++)
            {
                if (names[i].Trim().Length > 0)
                {
                    labels[i].Text = names[i].Trim();
                }
            }
        }
    }
}
