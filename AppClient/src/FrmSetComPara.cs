/*
 * Shows and sets one device's baud rate. The constructors take the device's row, either the
 * current one from CSysMess or the one whose guid matches in the project table, and read its
 * "mess" column as DevMess. On load the combo box shows the stored rate, and OK writes the chosen
 * rate back and builds a set-baudrate frame.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.Data;

namespace AppClient
{
    public partial class FrmSetComPara : Win8Base
    {
        private MyPanel pnl;
        private MyBaseButton btn_Ok;
        private MyLable lblBaudrate;
        private MyBaseButton btn_Close;
        private MyComboBox cboBaudrate;
        private DataRow CurDevRow = null;
        private DevMess dm = null;

        public FrmSetComPara()
        {
            InitializeComponent();
            CurDevRow = CSysMess.CurDevRow;
            dm = CurDevRow["mess"] as DevMess;
        }

        public FrmSetComPara(string key)
        {
            InitializeComponent();
            // Quotes are doubled so the key stays literal in the filter; with no match, CurDevRow
            // and dm stay null.
            DataRow[] dr = CSysMess.ProjectDt.Select("guid='" + (key ?? "").Replace("'", "''") + "'");
            if (dr.Length != 0)
            {
                CurDevRow = dr[0];
                dm = CurDevRow["mess"] as DevMess;
            }
        }

        private void FrmSetComPara_Load(object sender, EventArgs e)
        {
            if (CurDevRow != null)
            {
                // The " bps" suffix matches the item text, as in "9600 bps".
                this.cboBaudrate.Text = dm.Baudrate.Baudrate.baud.ToString() + " bps";
            }
            SetColor();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (CurDevRow != null && dm.Online)
            {
                // "115200 bps" becomes 115200 once the suffix is removed.
                dm.Baudrate.Baudrate.baud = Convert.ToUInt32(cboBaudrate.Text.Replace(" bps", ""));
                FrameBuild.BuildFrame(CurDevRow, dm.Baudrate, CFunIndex.F_SetBaudrate, false);
            }
            // OK is returned even when the device is offline and no frame was built.
            DialogResult = DialogResult.OK;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SetColor()
        {
            Color cl = ControlMess.AppColor;
            this.btn_Close.BaseColor = cl;
            this.btn_Ok.BaseColor = cl;
        }
    }
}
