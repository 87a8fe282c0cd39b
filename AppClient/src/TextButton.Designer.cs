namespace AppClient
{
    partial class TextButton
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
            this.btn_txt = new AppControl.MyBaseButton();
            this.SuspendLayout();
            // 
            // btn_txt
            // 
            this.btn_txt.BackColor = System.Drawing.SystemColors.Control;
            this.btn_txt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_txt.Location = new System.Drawing.Point(0, 0);
            this.btn_txt.Name = "btn_txt";
            this.btn_txt.Size = new System.Drawing.Size(200, 23);
            this.btn_txt.TabIndex = 0;
            this.btn_txt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_txt.UseVisualStyleBackColor = false;
            // 
            // TextButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_txt);
            this.Name = "TextButton";
            this.Size = new System.Drawing.Size(200, 23);
            this.ResumeLayout(false);

        }

        #endregion
        private AppControl.MyBaseButton btn_txt;
    }
}
