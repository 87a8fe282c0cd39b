/*
 * Lets the user choose between two editions. On load, the title and both button captions are set
 * in Chinese or English from LanguageHelper.AppLanguage. Each button writes its edition code into
 * CSysMess.SystemSet, saves it through CCommon.SaveSystemSet and restarts the application; if the
 * save returns false the form stays open.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Resources;
using AppControl;
using DevOperate;
using AppHelper;

namespace AppClient
{
    /// <summary>
    /// 版本选择窗体
    /// </summary>
    public partial class FrmLogin : Win8Form
    {
        #region ======构造和初始化======
        /// <summary>
        /// 构造
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
        }

        #endregion

        #region ======更新此窗体的语言======
        /// <summary>
        /// 更新某个窗体的语言
        /// </summary>
        private void UpdateFormLanage()
        {
            this.Text = LanguageHelper.AppLanguage == LanguageHelper.Language.Chinese ? "版本选择" : "Studio Version Select";
            //更新菜单
            btn_NetWorking.Text = LanguageHelper.AppLanguage == LanguageHelper.Language.Chinese ? "网络版" : "NetWork Edition";
            btn_Personal.Text = LanguageHelper.AppLanguage == LanguageHelper.Language.Chinese ? "单机版" : "Personal Edition";
        }
        #endregion

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            #region ======加载语言======
            UpdateFormLanage();
            #endregion

        }

        private void btn_Personal_Click(object sender, EventArgs e)
        {
            // Personal Edition stores 1 and NetWork Edition stores 2; the restart happens only
            // after a successful save.
            CSysMess.SystemSet.Edition = 1;
            if (CCommon.SaveSystemSet())
            {
                Application.Restart();
            }
        }

        private void btn_NetWorking_Click(object sender, EventArgs e)
        {
            CSysMess.SystemSet.Edition = 2;
            if (CCommon.SaveSystemSet())
            {
                Application.Restart();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
