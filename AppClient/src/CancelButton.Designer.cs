namespace AppClient
{
    partial class CancelButton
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelButton));
            this.txt_Title = new System.Windows.Forms.TextBox();
            this.btn_delGroup = new AppControl.MyBaseButton();
            this.lal_XH = new AppControl.MyLable();
            this.btn_Mute = new AppControl.MyBaseButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // txt_Title
            // 
            this.txt_Title.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Title.Enabled = false;
            this.txt_Title.Location = new System.Drawing.Point(7, 5);
            this.txt_Title.Name = "txt_Title";
            this.txt_Title.Size = new System.Drawing.Size(150, 14);
            this.txt_Title.TabIndex = 5;
            this.txt_Title.Text = "DA";
            // 
            // btn_delGroup
            // 
            this.btn_delGroup.BackColor = System.Drawing.SystemColors.Control;
            this.btn_delGroup.BaseColor = System.Drawing.Color.LightGray;
            this.btn_delGroup.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_delGroup.FlatAppearance.BorderSize = 0;
            this.btn_delGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_delGroup.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_delGroup.Location = new System.Drawing.Point(204, 1);
            this.btn_delGroup.Name = "btn_delGroup";
            this.btn_delGroup.ShowBorder = false;
            this.btn_delGroup.ShowNice = true;
            this.btn_delGroup.Size = new System.Drawing.Size(20, 20);
            this.btn_delGroup.TabIndex = 1;
            this.btn_delGroup.Text = "×";
            this.btn_delGroup.UseVisualStyleBackColor = false;
            // 
            // lal_XH
            // 
            this.lal_XH.BackColor = System.Drawing.Color.Transparent;
            this.lal_XH.ForeColor = System.Drawing.Color.Green;
            this.lal_XH.Location = new System.Drawing.Point(2, 5);
            this.lal_XH.Name = "lal_XH";
            this.lal_XH.Size = new System.Drawing.Size(17, 14);
            this.lal_XH.TabIndex = 2;
            this.lal_XH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lal_XH.TextStyle = AppControl.TextStyle.Normal;
            // 
            // btn_Mute
            // 
            this.btn_Mute.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Mute.BaseColor = System.Drawing.Color.LightGray;
            this.btn_Mute.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_Mute.FlatAppearance.BorderSize = 0;
            this.btn_Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Mute.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Mute.Image = global::AppClient.Properties.Resources.mute1;
            this.btn_Mute.Location = new System.Drawing.Point(183, 1);
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.ShowBorder = false;
            this.btn_Mute.ShowNice = true;
            this.btn_Mute.Size = new System.Drawing.Size(20, 20);
            this.btn_Mute.TabIndex = 1;
            this.btn_Mute.UseVisualStyleBackColor = false;
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "444.png");
            this.img.Images.SetKeyName(1, "333.png");
            this.img.Images.SetKeyName(2, "png-1603.png");
            this.img.Images.SetKeyName(3, "png-1604.png");
            this.img.Images.SetKeyName(4, "清爽系列 (16).png");
            this.img.Images.SetKeyName(5, "清爽系列 (50).png");
            this.img.Images.SetKeyName(6, "Offline.png");
            this.img.Images.SetKeyName(7, "Online.png");
            this.img.Images.SetKeyName(8, "mute1.png");
            this.img.Images.SetKeyName(9, "mute2.png");
            // 
            // CancelButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.txt_Title);
            this.Controls.Add(this.btn_Mute);
            this.Controls.Add(this.btn_delGroup);
            this.Controls.Add(this.lal_XH);
            this.Name = "CancelButton";
            this.Size = new System.Drawing.Size(227, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AppControl.MyBaseButton btn_delGroup;
        private AppControl.MyLable lal_XH;
        private System.Windows.Forms.TextBox txt_Title;
        private AppControl.MyBaseButton btn_Mute;
        private System.Windows.Forms.ImageList img;
    }
}
