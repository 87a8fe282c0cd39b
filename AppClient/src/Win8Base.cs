/*
 * Base for Win8Form windows that runs the shared system setup with the form's context menu before
 * Load handlers, and offers a static Load handler that sets an icon from the img folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// win8窗体基类
    /// </summary>
    public class Win8Base : Win8Form
    {
        private System.ComponentModel.IContainer components = null;

        public Win8Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 静态方法，加载ICON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void LoadIcon(object sender, EventArgs e)
        {
            // Any failure, including a sender that is not a Win8Form or a missing file, leaves the
            // icon unchanged.
            Win8Form from = sender as Win8Form;
            try
            {
                string path = Application.StartupPath + "\\img\\";
                string suf = path;
                if (AppCfg.CurrentAppConfig != null)
                {
                    suf = path + AppCfg.CurrentAppConfig.Name;
                }
                // Falls back to img\main.ico when the configuration folder has no icon.
                if (!File.Exists(suf + "\\main.ico"))
                {
                    suf = path;
                }
                Icon icon = new Icon(suf + "\\main.ico");
                from.Icon = icon;
            }
            catch
            { }
            
        }

        public ContextMenuStrip FormContextMenu { get; set; }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad so Load handlers see the applied settings; FormContextMenu
            // must be set before loading.
            AppCommon.InitilSystemSet(this, this.FormContextMenu);
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Win8Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "Win8Base";
            this.Text = "Win8Base";
            this.ResumeLayout(false);
        }
    }
}
