using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppControl
{
	/// <summary>
	/// 输入通道路由模块
	/// </summary>
	public partial class RoutingControl : UserControl, IText
	{
		#region 参数属性

		/// <summary>
		/// 输入通道列表
		/// </summary>
		private List<string> Inlist = new List<string>();

		/// <summary>
		/// 输入通道列表,每一项用","隔开，格式如：1,2,3
		/// </summary>
		private List<string> _inlist;

		/// <summary>
		/// 固定文本，在界面左上角，格式：输入
		/// </summary>
		private string _outPutText;

		/// <summary>
		/// 输出通道名称，如：VGA输出通道号
		/// </summary>
		private string _outputName;

		/// <summary>
		/// 按钮列表集
		/// </summary>
		private List<string> _routeList;

		/// <summary>
		/// 返回选中的输入通道
		/// </summary>
		private int _inputNum;

		/// <summary>
		/// 固定文本，在界面左上角，格式：输入
		/// </summary>
		[Description("标签固定文本"), Category("附加属性"), DefaultValue("")]
		public string OutPutText
		{
			get { return _outPutText; }
			set { _outPutText = value; }
		}

		/// <summary>
		/// 输出通道名称，如：VGA输出通道号
		/// </summary>
		[Description("输出通道名称"), Category("附加属性"), DefaultValue("")]
		public string OutputName
		{
			get { return _outputName; }
			set { _outputName = value; }
		}

		/// <summary>
		/// 返回路由结果
		/// </summary>
		[Description("返回路由结果"), Category("附加属性"), DefaultValue(typeof(List<string>))]
		public List<string> RouteList { get => _routeList; set => _routeList = value; }
		/// <summary>
		/// 返回选中的输入通道
		/// </summary>
		[Description("返回路由结果"), Category("附加属性"), DefaultValue(8)]
		public int InputNum { get => _inputNum; set => _inputNum = value; }
        #endregion

		public RoutingControl()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates btn_Inlist and sets its ButtonList to
			// null.
			Inlit();
		}

        /// <summary>
        /// 初始化输入列表，8个,每个元素是一个显示文本:1、2……，对应按钮
        /// </summary>
        private void Inlit()
		{
			// Runs 1 to 8, giving eight buttons with texts "1" to "8".
			for (int i = 1; i < 9; i++)
			{
				Inlist.Add(i.ToString());
			}
			btn_Inlist.ButtonList = Inlist;
		}


		/// <summary>
		/// 附加属性，输入列表，需要在Inlit()初始化分配按钮8个，每个元素文本：1、2…………
		/// </summary>
		[Description("按钮列表"), Category("附加属性")]
		public MyButtonList ButtonList
		{
			get { return btn_Inlist; }
		}

		#region 事件
		/// <summary>
		/// 单击单个按钮时触发,需要在窗口添加LCMeg的图片库
		/// </summary>
		[Description("单击单个按钮时触发"), Category("附加属性")]
		public event EventHandler ButtonClick;
		/// <summary>
		/// Handles the ButtonClick event of the btn_Inlist control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void btn_Inlist_ButtonClick(object sender, EventArgs e)
		{
			// The clicked button is the list's selected one; its ToolItem carries the lamp image.
			ToolItem Item = btn_Inlist.ToolItems[btn_Inlist.SelectedIndex];
			lbl_Output.Text = Item.Text;
			// Button text must be a decimal integer or Convert.ToInt32 throws; with the texts from
			// Inlit this gives 1 to 8.
			this.InputNum = Convert.ToInt32(Item.Text);//返回当前的输入通道
			// Every lamp goes off before the clicked one goes on, so only the clicked lamp stays
			// lit; reversing the order would switch it off too.
			foreach (ToolItem _Item in btn_Inlist.ToolItems)
			{
				_Item.Image = TorveRio.Properties.Resources.Lamp_off_1;
			}
			Item.Image = TorveRio.Properties.Resources.Lamp_on_1;

			// Raised last so handlers already see the new InputNum, label and lamp.
			if (ButtonClick != null)
			{
				ButtonClick(this, EventArgs.Empty);
			}
		}
		#endregion

        #region IText 成员

		public string GetLableText()
		{
			return this.OutPutText + ";" + this.OutputName;
		}

		public void SetLableText(string NameAndTexts)
		{
			if (NameAndTexts == null)
				return;
			// Fewer than two parts leaves both texts unchanged; parts after the second are
			// ignored. "输入;VGA输出通道号" sets OutPutText to "输入" and OutputName to "VGA输出通道号".
			if (NameAndTexts.Split(';').Length < 2)
				return;
			this.OutPutText = NameAndTexts.Split(';')[0];
			this.OutputName = NameAndTexts.Split(';')[1];

		}

        #endregion
    }
}
