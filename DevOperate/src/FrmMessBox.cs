/*
 * Shows a fixed dialog with a system icon on the left, a word-wrapped label and a row of buttons
 * on the right. The title and the text are codes that GetLangText looks up in the language table,
 * and the code itself is shown when no row matches. The constructor places every control at fixed
 * coordinates. It then measures the looked-up text and grows the window, the label and the button
 * row together. Each button carries a DialogResult, and clicking it closes the form with that
 * result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DevOperate
{
	/// <summary>
	/// 提示窗口：文字与标题按编号从语言表（frm='FrmMessBox'）取得，找不到编号时原样显示
	/// </summary>
	public class FrmMessBox : Form
	{
		private readonly Label lbl_Text = new Label();
		private readonly PictureBox pic_Icon = new PictureBox();
		private readonly FlowLayoutPanel pnl_Buttons = new FlowLayoutPanel();

		public FrmMessBox(string textNo, string titleNo, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			this.Text = GetLangText(titleNo);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(360, 150);

			Icon sysIcon = GetIcon(icon);
			pic_Icon.SetBounds(16, 20, 32, 32);
			pic_Icon.SizeMode = PictureBoxSizeMode.CenterImage;
			if (sysIcon != null) pic_Icon.Image = sysIcon.ToBitmap();

			lbl_Text.SetBounds(60, 16, 284, 80);
			lbl_Text.Text = GetLangText(textNo);

			pnl_Buttons.FlowDirection = FlowDirection.RightToLeft;
			pnl_Buttons.SetBounds(0, 106, 360, 40);
			pnl_Buttons.Padding = new Padding(0, 0, 8, 0);
			AddButtons(buttons);
			// A longer text (an error's details) makes the window taller, so all of it shows.
			int need = TextRenderer.MeasureText(lbl_Text.Text, lbl_Text.Font, new Size(lbl_Text.Width, 0), TextFormatFlags.WordBreak).Height;
			// Height is measured at the label's 284-pixel width with word wrap. For example, need
			// = 120 gives a 190-high client area, a 120-high label and the button row at 146,
			// which keeps the same 10-pixel gap and 40-pixel row as the default 150-high layout.
			if (need > lbl_Text.Height)
			{
				this.ClientSize = new Size(360, 70 + need);
				lbl_Text.Height = need;
				pnl_Buttons.Top = 26 + need;
			}

			this.Controls.Add(pic_Icon);
			this.Controls.Add(lbl_Text);
			this.Controls.Add(pnl_Buttons);
		}

		/// <summary>
		/// 语言表中编号对应的文字；没有时返回编号本身
		/// </summary>
		private static string GetLangText(string code)
		{
			if (CSysMess.TextDt == null || string.IsNullOrEmpty(code)) return code;
			// Single quotes in the code are doubled so the value stays one string literal in the
			// Select filter; for example, a'b becomes a''b. When several rows match, the ctext of
			// the first row is used.
			DataRow[] rows = CSysMess.TextDt.Select("frm='FrmMessBox' and cname='" + code.Replace("'", "''") + "'");
			if (rows.Length == 0) return code;
			return rows[0]["ctext"].ToString();
		}

		private static Icon GetIcon(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Asterisk:
					return SystemIcons.Information;
				case MessageBoxIcon.Exclamation:
					return SystemIcons.Warning;
				case MessageBoxIcon.Question:
					return SystemIcons.Question;
				case MessageBoxIcon.Hand:
					return SystemIcons.Error;
			}
			// MessageBoxIcon.None and any other value give null, so the picture box stays empty.
			return null;
		}

		private void AddButtons(MessageBoxButtons buttons)
		{
			// FlowDirection is right to left, so the last button of the row is added first.
			switch (buttons)
			{
				case MessageBoxButtons.OK:
					// The single button is both the Accept and the Cancel button, so Enter and Esc
					// both return OK.
					this.AcceptButton = this.CancelButton = AddButton("OK", DialogResult.OK);
					break;
				case MessageBoxButtons.OKCancel:
					this.CancelButton = AddButton("Cancel", DialogResult.Cancel);
					this.AcceptButton = AddButton("OK", DialogResult.OK);
					break;
				case MessageBoxButtons.YesNo:
					this.CancelButton = AddButton("No", DialogResult.No);
					this.AcceptButton = AddButton("Yes", DialogResult.Yes);
					break;
				case MessageBoxButtons.YesNoCancel:
					this.CancelButton = AddButton("Cancel", DialogResult.Cancel);
					AddButton("No", DialogResult.No);
					this.AcceptButton = AddButton("Yes", DialogResult.Yes);
					break;
				case MessageBoxButtons.RetryCancel:
					this.CancelButton = AddButton("Cancel", DialogResult.Cancel);
					this.AcceptButton = AddButton("Retry", DialogResult.Retry);
					break;
				// This case sets no AcceptButton and Esc picks Abort; the row reads Abort, Retry,
				// Ignore from left to right.
				case MessageBoxButtons.AbortRetryIgnore:
					AddButton("Ignore", DialogResult.Ignore);
					AddButton("Retry", DialogResult.Retry);
					this.CancelButton = AddButton("Abort", DialogResult.Abort);
					break;
			}
		}

		/// <summary>
		/// Captions are passed in as fixed text and are not looked up in the language table. The
		/// DialogResult set here is what closes the form on a click, and the right-to-left panel
		/// places each new button to the left of the previous one.
		/// </summary>
		private Button AddButton(string text, DialogResult result)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.DialogResult = result;
			btn.Width = 80;
			pnl_Buttons.Controls.Add(btn);
			return btn;
		}
	}
}
