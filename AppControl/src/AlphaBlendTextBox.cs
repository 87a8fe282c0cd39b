using System.ComponentModel;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// MyBaseTextBox whose background colour takes the alpha BackAlpha (0 = fully transparent,
    /// 255 = opaque), so the control behind it shows through.
    /// </summary>
    public class AlphaBlendTextBox : MyBaseTextBox
    {
        private int _backAlpha = 255;

        [Category("附加属性"), DefaultValue(255), Description("背景透明度")]
        public int BackAlpha
        {
            get { return _backAlpha; }
            set
            {
                _backAlpha = value < 0 ? 0 : (value > 255 ? 255 : value);
                BackColor = Color.FromArgb(_backAlpha, BackColor);
            }
        }
    }
}
