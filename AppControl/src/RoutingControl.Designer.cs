namespace AppControl
{
    partial class RoutingControl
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
            this.lbl_Output = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Inlist = new MyButtonList();
            this.SuspendLayout();
            // 
            // lbl_Output
            // 
            this.lbl_Output.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Output.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Output.ForeColor = System.Drawing.Color.SaddleBrown;
            this.lbl_Output.Location = new System.Drawing.Point(0, 2);
            this.lbl_Output.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Output.Name = "lbl_Output";
            this.lbl_Output.Size = new System.Drawing.Size(68, 60);
            this.lbl_Output.TabIndex = 14;
            this.lbl_Output.Text = "1";
            this.lbl_Output.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
            this.label1.Location = new System.Drawing.Point(0, -2);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 24);
            this.label1.TabIndex = 16;
            this.label1.Text = "输入";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Inlist
            // 
            this.btn_Inlist.ButtonList = null;
            this.btn_Inlist.ColumnSpace = 1;
            this.btn_Inlist.ColumnWidth = 32;
            this.btn_Inlist.ImageList = null;
            this.btn_Inlist.Location = new System.Drawing.Point(67, 1);
            this.btn_Inlist.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Inlist.Name = "btn_Inlist";
            this.btn_Inlist.RowSpace = 1;
            this.btn_Inlist.RowWidth = 32;
            this.btn_Inlist.Size = new System.Drawing.Size(270, 64);
            this.btn_Inlist.TabIndex = 17;
            this.btn_Inlist.ButtonClick += new System.EventHandler(this.btn_Inlist_ButtonClick);
            // 
            // RoutingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btn_Inlist);
            this.Controls.Add(this.lbl_Output);
            this.Controls.Add(this.label1);
            this.Name = "RoutingControl";
            this.Size = new System.Drawing.Size(352, 68);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Output;
        private System.Windows.Forms.Label label1;
        private MyButtonList btn_Inlist;

    }
}
