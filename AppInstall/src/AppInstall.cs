/*
 * Runs as a setup-time installer, marked by RunInstaller(true), so the install host calls its
 * hooks. After install, when the context parameter "selectvalue" is "1", it runs two driver setup
 * programs found beside this assembly, one after the other. After uninstall, it deletes
 * SystemSet.dat from that same folder. Dispose releases the container that InitializeComponent
 * creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;

namespace AppInstall
{
    [RunInstaller(true)]
    public class AppInstall : Installer
    {
        private System.ComponentModel.IContainer components = null;

        public AppInstall()
        {
            InitializeComponent();
        }

        protected override void OnAfterInstall(System.Collections.IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
            // Only the exact string "1" runs the driver setups; any other value skips both.
            if (Context.Parameters["selectvalue"].ToString() == "1")
            {
                System.Reflection.Assembly exeAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The folder holding this assembly is the base for both setup paths.
                System.IO.FileInfo fi = new System.IO.FileInfo(exeAssembly.Location);
                //Install FTDI Driver
                String driveInstallPath = fi.DirectoryName + "\\FTDI232Driver\\CDM20828_Setup.exe";
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = driveInstallPath;
                p.Start();
                // Blocks until the first setup exits, so the second setup only starts after it
                // finishes.
                p.WaitForExit();
                //安装系统驱动
                String driveInstallPath1 = fi.DirectoryName + "\\Driver\\DriverInstaller.exe";
                System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                p1.StartInfo.FileName = driveInstallPath1;
                p1.Start();
                p1.WaitForExit();
            }
        }

        protected override void OnAfterUninstall(System.Collections.IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
            System.Reflection.Assembly exeAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.FileInfo fi = new System.IO.FileInfo(exeAssembly.Location);
            String infoFilePath = fi.DirectoryName + "\\SystemSet.dat";
            // The file is deleted only if it is present.
            if (System.IO.File.Exists(infoFilePath))
            {
                System.IO.File.Delete(infoFilePath);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is assigned in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
