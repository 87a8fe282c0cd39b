namespace AppClient
{
    partial class InputSource
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputSource));
            this.txt = new AppControl.MyTextBox();
            this.Cmenu = new AppControl.MyContextMenuStrip();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.Transparent;
            this.txt.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt.DownButtonIcon")));
            this.txt.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt.IsPasswordChat = '\0';
            this.txt.IsSystemPasswordChar = false;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(174, 30);
            this.txt.Margin = new System.Windows.Forms.Padding(4);
            this.txt.MaxLength = 32767;
            this.txt.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt.Multiline = false;
            this.txt.Name = "txt";
            this.txt.ReadOnly = true;
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt.ShowDownButton = true;
            this.txt.Size = new System.Drawing.Size(117, 24);
            this.txt.TabIndex = 7;
            this.txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt.WaterColor = System.Drawing.Color.DarkGray;
            this.txt.WaterText = "";
            this.txt.WordWrap = true;
            this.txt.IconClick += new System.EventHandler(this.txt_IconClick);
            // 
            // Cmenu
            // 
            this.Cmenu.Arrow = System.Drawing.Color.Black;
            this.Cmenu.AutoSize = false;
            this.Cmenu.Back = System.Drawing.Color.White;
            this.Cmenu.BackRadius = 4;
            this.Cmenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.Cmenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.Cmenu.Fore = System.Drawing.Color.Black;
            this.Cmenu.HoverFore = System.Drawing.Color.White;
            this.Cmenu.ItemAnamorphosis = false;
            this.Cmenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemBorderShow = true;
            this.Cmenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemRadius = 4;
            this.Cmenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.Name = "Context";
            this.Cmenu.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.Size = new System.Drawing.Size(153, 26);
            this.Cmenu.TitleAnamorphosis = true;
            this.Cmenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.Cmenu.TitleRadius = 4;
            this.Cmenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // InputSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt);
            this.Name = "InputSource";
            this.Size = new System.Drawing.Size(337, 83);
            this.ResumeLayout(false);

        }

        #endregion
        private AppControl.MyTextBox txt;
        private AppControl.MyContextMenuStrip Cmenu;
    }
}
