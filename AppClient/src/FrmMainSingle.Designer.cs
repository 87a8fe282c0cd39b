namespace AppClient
{
	public partial class FrmMainSingle
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainSingle));
			this.img = new System.Windows.Forms.ImageList(this.components);
			this.menu = new AppControl.MyMenuStrip();
			this.tm_File = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_New = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DA3013B = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DA3022B = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DA3024B = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DAS122B = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DAS124B = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_DA3013A = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DA3022A = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DA3024A = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DAS122A = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DAS124A = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_DA3044 = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DA3046 = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DA3048 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_DA3088 = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_Save = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_Options = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_Quit = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_View = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_Toobar = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_StatusBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DeviceTree = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_Device = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DevModify = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_InputMode = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_ChannelCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_NameManage = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_FactoryName = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_Memory = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_StoreMemory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_PcStoreMemory = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_ExportParm = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_ImportParm = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_MakeFactory = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_LoadFactory = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_Connect = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_PortSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_Connect = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_DisConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_ComParaSet = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_Tool = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_Network = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.ts_Language = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_SystemColor = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_Advanced = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_Camera = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_About = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_FirUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu = new AppControl.MyContextMenuStrip();
			this.cm_DevName = new System.Windows.Forms.ToolStripMenuItem();
			this.line1 = new System.Windows.Forms.ToolStripSeparator();
			this.cm_InputMode = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_Export = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_Import = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_ChannelCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.cm_ModDev = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_StoreMemory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.cm_PcStoreMemory = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_ExportParm = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_ImportParm = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.cm_MakeFactory = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_LoadFactory = new System.Windows.Forms.ToolStripMenuItem();
			this.tm = new AppControl.MyTimer();
			this.cm_DeleteDev = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_CopyDev = new System.Windows.Forms.ToolStripMenuItem();
			this.cm_PasteDev = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_OnlineTest = new AppControl.MyTimer();
			this.btn_New = new System.Windows.Forms.ToolStripDropDownButton();
			this.btn_DA3013B = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DA3022B = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DA3024B = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DAS122B = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DAS124B = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_DA3013A = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DA3022A = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DA3024A = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DAS122A = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DAS124A = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_DA3044 = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DA3046 = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DA3048 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_DA3088 = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_Open = new System.Windows.Forms.ToolStripButton();
			this.btn_Save = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_Connect = new System.Windows.Forms.ToolStripButton();
			this.btn_Refresh = new System.Windows.Forms.ToolStripButton();
			this.btn_DevMemory = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_Options = new System.Windows.Forms.ToolStripButton();
			this.btn_SystemColor = new System.Windows.Forms.ToolStripButton();
			this.btn_Print = new System.Windows.Forms.ToolStripButton();
			this.btn_About = new System.Windows.Forms.ToolStripButton();
			this.Tsp = new AppControl.MyToolStrip();
			this.btn_Scan = new System.Windows.Forms.ToolStripButton();
			this.ts1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ts2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ts3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ts4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ts5 = new System.Windows.Forms.ToolStripStatusLabel();
			this.Status = new System.Windows.Forms.StatusStrip();
			this.pnl_tv = new System.Windows.Forms.Panel();
			this.tv = new System.Windows.Forms.TreeView();
			this.ContextDev = new AppControl.MyContextMenuStrip();
			this.AddDev = new System.Windows.Forms.ToolStripMenuItem();
			this.DelDev = new System.Windows.Forms.ToolStripMenuItem();
			this.ModNetPara = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_ModDevName = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDelDev = new System.Windows.Forms.ToolStripMenuItem();
			this.tm_Broadcast = new AppControl.MyTimer();
			this.tm_ConType = new System.Windows.Forms.Timer(this.components);
			this.menu.SuspendLayout();
			this.ContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tm_OnlineTest)).BeginInit();
			this.Tsp.SuspendLayout();
			this.Status.SuspendLayout();
			this.pnl_tv.SuspendLayout();
			this.ContextDev.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tm_Broadcast)).BeginInit();
			this.SuspendLayout();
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
			this.img.Images.SetKeyName(8, "");
			// 
			// menu
			// 
			this.menu.Arrow = System.Drawing.Color.Black;
			this.menu.Back = System.Drawing.Color.White;
			this.menu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.menu.BackRadius = 4;
			this.menu.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.menu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.menu.BaseBorder = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.menu.BaseFore = System.Drawing.Color.Black;
			this.menu.BaseForeAnamorphosis = true;
			this.menu.BaseForeAnamorphosisBorder = 4;
			this.menu.BaseForeAnamorphosisColor = System.Drawing.Color.White;
			this.menu.BaseHoverFore = System.Drawing.Color.Black;
			this.menu.BaseItemAnamorphosis = true;
			this.menu.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.menu.BaseItemBorderShow = true;
			this.menu.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("menu.BaseItemDown")));
			this.menu.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.menu.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("menu.BaseItemMouse")));
			this.menu.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.menu.BaseItemRadius = 1;
			this.menu.BaseItemRadiusStyle = AppControl.RoundStyle.None;
			this.menu.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.menu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.menu.Fore = System.Drawing.Color.Black;
			this.menu.HoverFore = System.Drawing.Color.White;
			this.menu.ItemAnamorphosis = false;
			this.menu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.menu.ItemBorderShow = true;
			this.menu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.menu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.menu.ItemRadius = 1;
			this.menu.ItemRadiusStyle = AppControl.RoundStyle.None;
			this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tm_File,
            this.tm_View,
            this.tm_Device,
            this.tm_Memory,
            this.tm_Connect,
            this.tm_Tool,
            this.ts_Advanced,
            this.tm_Help});
			this.menu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menu.Location = new System.Drawing.Point(10, 30);
			this.menu.Name = "menu";
			this.menu.RadiusStyle = AppControl.RoundStyle.None;
			this.menu.Size = new System.Drawing.Size(1319, 25);
			this.menu.TabIndex = 1;
			this.menu.Text = "menuStrip1";
			this.menu.TitleAnamorphosis = true;
			this.menu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.menu.TitleRadius = 1;
			this.menu.TitleRadiusStyle = AppControl.RoundStyle.None;
			// 
			// tm_File
			// 
			this.tm_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_New,
            this.ts_Open,
            this.toolStripSeparator3,
            this.ts_Save,
            this.ts_SaveAs,
            this.toolStripSeparator1,
            this.ts_Options,
            this.toolStripSeparator2,
            this.ts_Quit});
			this.tm_File.Name = "tm_File";
			this.tm_File.Size = new System.Drawing.Size(39, 21);
			this.tm_File.Text = "File";
			// 
			// ts_New
			// 
			this.ts_New.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_DA3013B,
            this.ts_DA3022B,
            this.ts_DA3024B,
            this.ts_DAS122B,
            this.ts_DAS124B,
            this.toolStripSeparator15,
            this.ts_DA3013A,
            this.ts_DA3022A,
            this.ts_DA3024A,
            this.ts_DAS122A,
            this.ts_DAS124A,
            this.toolStripSeparator16,
            this.ts_DA3044,
            this.ts_DA3046,
            this.ts_DA3048,
            this.toolStripSeparator17,
            this.ts_DA3088});
			this.ts_New.Name = "ts_New";
			this.ts_New.Size = new System.Drawing.Size(130, 22);
			this.ts_New.Text = "&New";
			this.ts_New.Visible = false;
			// 
			// ts_DA3013B
			// 
			this.ts_DA3013B.Name = "ts_DA3013B";
			this.ts_DA3013B.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3013B.Tag = "0x01020A01";
			this.ts_DA3013B.Text = "DA3013B";
			this.ts_DA3013B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DA3022B
			// 
			this.ts_DA3022B.Name = "ts_DA3022B";
			this.ts_DA3022B.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3022B.Tag = "0x01020202";
			this.ts_DA3022B.Text = "DA3022B";
			this.ts_DA3022B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DA3024B
			// 
			this.ts_DA3024B.Name = "ts_DA3024B";
			this.ts_DA3024B.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3024B.Tag = "0x01020302";
			this.ts_DA3024B.Text = "DA3024B";
			this.ts_DA3024B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DAS122B
			// 
			this.ts_DAS122B.Name = "ts_DAS122B";
			this.ts_DAS122B.Size = new System.Drawing.Size(129, 22);
			this.ts_DAS122B.Tag = "0x01060201";
			this.ts_DAS122B.Text = "DAS122B";
			this.ts_DAS122B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DAS124B
			// 
			this.ts_DAS124B.Name = "ts_DAS124B";
			this.ts_DAS124B.Size = new System.Drawing.Size(129, 22);
			this.ts_DAS124B.Tag = "0x01060401";
			this.ts_DAS124B.Text = "DAS124B";
			this.ts_DAS124B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(126, 6);
			// 
			// ts_DA3013A
			// 
			this.ts_DA3013A.Name = "ts_DA3013A";
			this.ts_DA3013A.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3013A.Tag = "0x01020A02";
			this.ts_DA3013A.Text = "DA3013A";
			this.ts_DA3013A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DA3022A
			// 
			this.ts_DA3022A.Name = "ts_DA3022A";
			this.ts_DA3022A.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3022A.Tag = "0x01020201";
			this.ts_DA3022A.Text = "DA3022A";
			this.ts_DA3022A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DA3024A
			// 
			this.ts_DA3024A.Name = "ts_DA3024A";
			this.ts_DA3024A.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3024A.Tag = "0x01020301";
			this.ts_DA3024A.Text = "DA3024A";
			this.ts_DA3024A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DAS122A
			// 
			this.ts_DAS122A.Name = "ts_DAS122A";
			this.ts_DAS122A.Size = new System.Drawing.Size(129, 22);
			this.ts_DAS122A.Tag = "0x01060101";
			this.ts_DAS122A.Text = "DAS122A";
			this.ts_DAS122A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DAS124A
			// 
			this.ts_DAS124A.Name = "ts_DAS124A";
			this.ts_DAS124A.Size = new System.Drawing.Size(129, 22);
			this.ts_DAS124A.Tag = "0x01060301";
			this.ts_DAS124A.Text = "DAS124A";
			this.ts_DAS124A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(126, 6);
			// 
			// ts_DA3044
			// 
			this.ts_DA3044.Name = "ts_DA3044";
			this.ts_DA3044.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3044.Tag = "0x01020401";
			this.ts_DA3044.Text = "DA3044";
			this.ts_DA3044.Visible = false;
			this.ts_DA3044.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DA3046
			// 
			this.ts_DA3046.Name = "ts_DA3046";
			this.ts_DA3046.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3046.Tag = "0x01020501";
			this.ts_DA3046.Text = "DA3046";
			this.ts_DA3046.Visible = false;
			this.ts_DA3046.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_DA3048
			// 
			this.ts_DA3048.Name = "ts_DA3048";
			this.ts_DA3048.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3048.Tag = "0x01020B01";
			this.ts_DA3048.Text = "DA3048";
			this.ts_DA3048.Click += new System.EventHandler(this.Uint_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(126, 6);
			// 
			// ts_DA3088
			// 
			this.ts_DA3088.Name = "ts_DA3088";
			this.ts_DA3088.Size = new System.Drawing.Size(129, 22);
			this.ts_DA3088.Tag = "0x01020601";
			this.ts_DA3088.Text = "DA3088";
			this.ts_DA3088.Click += new System.EventHandler(this.Uint_Click);
			// 
			// ts_Open
			// 
			this.ts_Open.Name = "ts_Open";
			this.ts_Open.Size = new System.Drawing.Size(130, 22);
			this.ts_Open.Text = "&Open";
			this.ts_Open.Visible = false;
			this.ts_Open.Click += new System.EventHandler(this.ts_Open_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(127, 6);
			this.toolStripSeparator3.Visible = false;
			// 
			// ts_Save
			// 
			this.ts_Save.Name = "ts_Save";
			this.ts_Save.Size = new System.Drawing.Size(130, 22);
			this.ts_Save.Text = "&Save";
			this.ts_Save.Visible = false;
			this.ts_Save.Click += new System.EventHandler(this.ts_Save_Click);
			// 
			// ts_SaveAs
			// 
			this.ts_SaveAs.Name = "ts_SaveAs";
			this.ts_SaveAs.Size = new System.Drawing.Size(130, 22);
			this.ts_SaveAs.Text = "&Save As...";
			this.ts_SaveAs.Visible = false;
			this.ts_SaveAs.Click += new System.EventHandler(this.ts_SaveAs_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(127, 6);
			this.toolStripSeparator1.Visible = false;
			// 
			// ts_Options
			// 
			this.ts_Options.Name = "ts_Options";
			this.ts_Options.Size = new System.Drawing.Size(130, 22);
			this.ts_Options.Text = "&Options";
			this.ts_Options.Visible = false;
			this.ts_Options.Click += new System.EventHandler(this.ts_Options_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(127, 6);
			this.toolStripSeparator2.Visible = false;
			// 
			// ts_Quit
			// 
			this.ts_Quit.Name = "ts_Quit";
			this.ts_Quit.Size = new System.Drawing.Size(130, 22);
			this.ts_Quit.Text = "&Quit";
			this.ts_Quit.Click += new System.EventHandler(this.ts_Quit_Click);
			// 
			// tm_View
			// 
			this.tm_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Toobar,
            this.ts_StatusBar,
            this.ts_DeviceTree});
			this.tm_View.Name = "tm_View";
			this.tm_View.Size = new System.Drawing.Size(47, 21);
			this.tm_View.Text = "View";
			// 
			// ts_Toobar
			// 
			this.ts_Toobar.Checked = true;
			this.ts_Toobar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ts_Toobar.Name = "ts_Toobar";
			this.ts_Toobar.Size = new System.Drawing.Size(144, 22);
			this.ts_Toobar.Text = "Toobar";
			this.ts_Toobar.Click += new System.EventHandler(this.ts_Toobar_Click);
			// 
			// ts_StatusBar
			// 
			this.ts_StatusBar.Checked = true;
			this.ts_StatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ts_StatusBar.Name = "ts_StatusBar";
			this.ts_StatusBar.Size = new System.Drawing.Size(144, 22);
			this.ts_StatusBar.Text = "Status Bar";
			this.ts_StatusBar.Click += new System.EventHandler(this.ts_StatusBar_Click);
			// 
			// ts_DeviceTree
			// 
			this.ts_DeviceTree.Checked = true;
			this.ts_DeviceTree.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ts_DeviceTree.Name = "ts_DeviceTree";
			this.ts_DeviceTree.Size = new System.Drawing.Size(144, 22);
			this.ts_DeviceTree.Text = "Device Tree";
			this.ts_DeviceTree.Click += new System.EventHandler(this.ts_DeviceTree_Click);
			// 
			// tm_Device
			// 
			this.tm_Device.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_DevModify,
            this.ts_InputMode,
            this.toolStripSeparator11,
            this.ts_ChannelCopy,
            this.ts_NameManage,
            this.ts_FactoryName});
			this.tm_Device.Name = "tm_Device";
			this.tm_Device.Size = new System.Drawing.Size(58, 21);
			this.tm_Device.Text = "Device";
			this.tm_Device.DropDownOpened += new System.EventHandler(this.tm_Device_DropDownOpened);
			// 
			// ts_DevModify
			// 
			this.ts_DevModify.Name = "ts_DevModify";
			this.ts_DevModify.Size = new System.Drawing.Size(163, 22);
			this.ts_DevModify.Text = "Modify";
			this.ts_DevModify.Click += new System.EventHandler(this.ts_DevModify_Click);
			// 
			// ts_InputMode
			// 
			this.ts_InputMode.Name = "ts_InputMode";
			this.ts_InputMode.Size = new System.Drawing.Size(163, 22);
			this.ts_InputMode.Text = "Input Mode";
			this.ts_InputMode.Click += new System.EventHandler(this.cm_InputMode_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(160, 6);
			// 
			// ts_ChannelCopy
			// 
			this.ts_ChannelCopy.Name = "ts_ChannelCopy";
			this.ts_ChannelCopy.Size = new System.Drawing.Size(163, 22);
			this.ts_ChannelCopy.Text = "Channel Copy";
			this.ts_ChannelCopy.Click += new System.EventHandler(this.cm_ChannelCopy_Click);
			// 
			// ts_NameManage
			// 
			this.ts_NameManage.Name = "ts_NameManage";
			this.ts_NameManage.Size = new System.Drawing.Size(163, 22);
			this.ts_NameManage.Text = "Name Manage";
			this.ts_NameManage.Click += new System.EventHandler(this.devToolStripMenuItem_Click);
			// 
			// ts_FactoryName
			// 
			this.ts_FactoryName.Name = "ts_FactoryName";
			this.ts_FactoryName.Size = new System.Drawing.Size(163, 22);
			this.ts_FactoryName.Text = "Factory Name";
			this.ts_FactoryName.Visible = false;
			this.ts_FactoryName.Click += new System.EventHandler(this.ts_FactoryName_Click);
			// 
			// tm_Memory
			// 
			this.tm_Memory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_StoreMemory,
            this.toolStripSeparator19,
            this.ts_PcStoreMemory,
            this.toolStripSeparator20,
            this.ts_MakeFactory,
            this.ts_LoadFactory});
			this.tm_Memory.Name = "tm_Memory";
			this.tm_Memory.Size = new System.Drawing.Size(69, 21);
			this.tm_Memory.Text = "Memory";
			// 
			// ts_StoreMemory
			// 
			this.ts_StoreMemory.Name = "ts_StoreMemory";
			this.ts_StoreMemory.Size = new System.Drawing.Size(179, 22);
			this.ts_StoreMemory.Text = "Device Memory";
			this.ts_StoreMemory.Click += new System.EventHandler(this.cm_StoreMemory_Click);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(176, 6);
			// 
			// ts_PcStoreMemory
			// 
			this.ts_PcStoreMemory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_ExportParm,
            this.ts_ImportParm});
			this.ts_PcStoreMemory.Name = "ts_PcStoreMemory";
			this.ts_PcStoreMemory.Size = new System.Drawing.Size(179, 22);
			this.ts_PcStoreMemory.Text = "PC Store Memory";
			// 
			// ts_ExportParm
			// 
			this.ts_ExportParm.Name = "ts_ExportParm";
			this.ts_ExportParm.Size = new System.Drawing.Size(186, 22);
			this.ts_ExportParm.Text = "Export Parameters";
			this.ts_ExportParm.Click += new System.EventHandler(this.cm_ExportParm_Click);
			// 
			// ts_ImportParm
			// 
			this.ts_ImportParm.Name = "ts_ImportParm";
			this.ts_ImportParm.Size = new System.Drawing.Size(186, 22);
			this.ts_ImportParm.Text = "Import Parameters";
			this.ts_ImportParm.Click += new System.EventHandler(this.cm_ImportParm_Click);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(176, 6);
			// 
			// ts_MakeFactory
			// 
			this.ts_MakeFactory.Name = "ts_MakeFactory";
			this.ts_MakeFactory.Size = new System.Drawing.Size(179, 22);
			this.ts_MakeFactory.Text = "Make Factory";
			this.ts_MakeFactory.Click += new System.EventHandler(this.ts_MakeFactory_Click);
			// 
			// ts_LoadFactory
			// 
			this.ts_LoadFactory.Name = "ts_LoadFactory";
			this.ts_LoadFactory.Size = new System.Drawing.Size(179, 22);
			this.ts_LoadFactory.Text = "Load Factory";
			this.ts_LoadFactory.Click += new System.EventHandler(this.ts_LoadFactory_Click);
			// 
			// tm_Connect
			// 
			this.tm_Connect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_PortSelect,
            this.ts_Connect,
            this.ts_DisConnect,
            this.ts_ComParaSet});
			this.tm_Connect.Name = "tm_Connect";
			this.tm_Connect.Size = new System.Drawing.Size(67, 21);
			this.tm_Connect.Text = "Connect";
			// 
			// ts_PortSelect
			// 
			this.ts_PortSelect.Name = "ts_PortSelect";
			this.ts_PortSelect.Size = new System.Drawing.Size(155, 22);
			this.ts_PortSelect.Text = "Port Select";
			this.ts_PortSelect.Click += new System.EventHandler(this.ts_PortSelect_Click);
			// 
			// ts_Connect
			// 
			this.ts_Connect.Name = "ts_Connect";
			this.ts_Connect.Size = new System.Drawing.Size(155, 22);
			this.ts_Connect.Text = "Connect ";
			this.ts_Connect.Click += new System.EventHandler(this.ts_Connect_Click);
			// 
			// ts_DisConnect
			// 
			this.ts_DisConnect.Name = "ts_DisConnect";
			this.ts_DisConnect.Size = new System.Drawing.Size(155, 22);
			this.ts_DisConnect.Text = "DisConnect";
			this.ts_DisConnect.Click += new System.EventHandler(this.ts_DisConnect_Click);
			// 
			// ts_ComParaSet
			// 
			this.ts_ComParaSet.Name = "ts_ComParaSet";
			this.ts_ComParaSet.Size = new System.Drawing.Size(155, 22);
			this.ts_ComParaSet.Text = "Com Para Set";
			this.ts_ComParaSet.Click += new System.EventHandler(this.ts_ComParaSet_Click);
			// 
			// tm_Tool
			// 
			this.tm_Tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Network,
            this.toolStripSeparator18,
            this.ts_Language,
            this.ts_SystemColor});
			this.tm_Tool.Name = "tm_Tool";
			this.tm_Tool.Size = new System.Drawing.Size(46, 21);
			this.tm_Tool.Text = "Tool";
			// 
			// ts_Network
			// 
			this.ts_Network.Name = "ts_Network";
			this.ts_Network.Size = new System.Drawing.Size(170, 22);
			this.ts_Network.Text = "Network Edition";
			this.ts_Network.Click += new System.EventHandler(this.ts_Network_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(167, 6);
			// 
			// ts_Language
			// 
			this.ts_Language.Name = "ts_Language";
			this.ts_Language.Size = new System.Drawing.Size(170, 22);
			this.ts_Language.Text = "Language";
			// 
			// ts_SystemColor
			// 
			this.ts_SystemColor.Name = "ts_SystemColor";
			this.ts_SystemColor.Size = new System.Drawing.Size(170, 22);
			this.ts_SystemColor.Text = "System Color";
			this.ts_SystemColor.Click += new System.EventHandler(this.ts_SystemColor_Click);
			// 
			// ts_Advanced
			// 
			this.ts_Advanced.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Camera});
			this.ts_Advanced.Name = "ts_Advanced";
			this.ts_Advanced.Size = new System.Drawing.Size(69, 21);
			this.ts_Advanced.Text = "Advance";
			this.ts_Advanced.Visible = false;
			// 
			// ts_Camera
			// 
			this.ts_Camera.Enabled = false;
			this.ts_Camera.Name = "ts_Camera";
			this.ts_Camera.Size = new System.Drawing.Size(121, 22);
			this.ts_Camera.Text = "Camera";
			this.ts_Camera.Click += new System.EventHandler(this.ts_Camera_Click);
			this.ts_Camera.EnabledChanged += new System.EventHandler(this.ts_Camera_EnabledChanged);
			// 
			// tm_Help
			// 
			this.tm_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_About,
            this.ts_FirUpdate});
			this.tm_Help.Name = "tm_Help";
			this.tm_Help.Size = new System.Drawing.Size(47, 21);
			this.tm_Help.Text = "Help";
			// 
			// ts_About
			// 
			this.ts_About.Name = "ts_About";
			this.ts_About.Size = new System.Drawing.Size(176, 22);
			this.ts_About.Text = "About DA3000";
			this.ts_About.Click += new System.EventHandler(this.btn_About_Click);
			// 
			// ts_FirUpdate
			// 
			this.ts_FirUpdate.Name = "ts_FirUpdate";
			this.ts_FirUpdate.Size = new System.Drawing.Size(176, 22);
			this.ts_FirUpdate.Text = "Firmware Update";
			this.ts_FirUpdate.Click += new System.EventHandler(this.ts_FirUpdate_Click);
			// 
			// ContextMenu
			// 
			this.ContextMenu.Arrow = System.Drawing.Color.Black;
			this.ContextMenu.Back = System.Drawing.Color.White;
			this.ContextMenu.BackRadius = 4;
			this.ContextMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
			this.ContextMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.ContextMenu.Fore = System.Drawing.Color.Black;
			this.ContextMenu.HoverFore = System.Drawing.Color.White;
			this.ContextMenu.ItemAnamorphosis = false;
			this.ContextMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextMenu.ItemBorderShow = true;
			this.ContextMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextMenu.ItemRadius = 4;
			this.ContextMenu.ItemRadiusStyle = AppControl.RoundStyle.None;
			this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cm_DevName,
            this.line1,
            this.cm_InputMode,
            this.cm_Export,
            this.cm_Import,
            this.cm_ChannelCopy,
            this.toolStripSeparator7,
            this.cm_ModDev,
            this.cm_StoreMemory,
            this.toolStripSeparator8,
            this.cm_PcStoreMemory,
            this.toolStripSeparator12,
            this.cm_MakeFactory,
            this.cm_LoadFactory});
			this.ContextMenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextMenu.Name = "Menu";
			this.ContextMenu.RadiusStyle = AppControl.RoundStyle.None;
			this.ContextMenu.Size = new System.Drawing.Size(178, 248);
			this.ContextMenu.TitleAnamorphosis = true;
			this.ContextMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.ContextMenu.TitleRadius = 4;
			this.ContextMenu.TitleRadiusStyle = AppControl.RoundStyle.None;
			this.ContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.CMenu_Opening);
			// 
			// cm_DevName
			// 
			this.cm_DevName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cm_DevName.Name = "cm_DevName";
			this.cm_DevName.Size = new System.Drawing.Size(177, 22);
			this.cm_DevName.Text = "DA3024B";
			// 
			// line1
			// 
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(174, 6);
			// 
			// cm_InputMode
			// 
			this.cm_InputMode.Name = "cm_InputMode";
			this.cm_InputMode.Size = new System.Drawing.Size(177, 22);
			this.cm_InputMode.Text = "Input Mode";
			this.cm_InputMode.Click += new System.EventHandler(this.cm_InputMode_Click);
			// 
			// cm_Export
			// 
			this.cm_Export.Name = "cm_Export";
			this.cm_Export.Size = new System.Drawing.Size(177, 22);
			this.cm_Export.Text = "Export Device";
			this.cm_Export.Visible = false;
			this.cm_Export.Click += new System.EventHandler(this.cm_Export_Click);
			// 
			// cm_Import
			// 
			this.cm_Import.Name = "cm_Import";
			this.cm_Import.Size = new System.Drawing.Size(177, 22);
			this.cm_Import.Text = "Import Device";
			this.cm_Import.Visible = false;
			this.cm_Import.Click += new System.EventHandler(this.cm_Import_Click);
			// 
			// cm_ChannelCopy
			// 
			this.cm_ChannelCopy.Name = "cm_ChannelCopy";
			this.cm_ChannelCopy.Size = new System.Drawing.Size(177, 22);
			this.cm_ChannelCopy.Text = "Copy Channel";
			this.cm_ChannelCopy.Visible = false;
			this.cm_ChannelCopy.Click += new System.EventHandler(this.cm_ChannelCopy_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(174, 6);
			// 
			// cm_ModDev
			// 
			this.cm_ModDev.Name = "cm_ModDev";
			this.cm_ModDev.Size = new System.Drawing.Size(177, 22);
			this.cm_ModDev.Text = "Modify Device";
			this.cm_ModDev.Click += new System.EventHandler(this.ts_DevModify_Click);
			// 
			// cm_StoreMemory
			// 
			this.cm_StoreMemory.Name = "cm_StoreMemory";
			this.cm_StoreMemory.Size = new System.Drawing.Size(177, 22);
			this.cm_StoreMemory.Text = "Device Memory";
			this.cm_StoreMemory.Click += new System.EventHandler(this.cm_StoreMemory_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(174, 6);
			// 
			// cm_PcStoreMemory
			// 
			this.cm_PcStoreMemory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cm_ExportParm,
            this.cm_ImportParm});
			this.cm_PcStoreMemory.Name = "cm_PcStoreMemory";
			this.cm_PcStoreMemory.Size = new System.Drawing.Size(177, 22);
			this.cm_PcStoreMemory.Text = "Pc Store Memory";
			// 
			// cm_ExportParm
			// 
			this.cm_ExportParm.Name = "cm_ExportParm";
			this.cm_ExportParm.Size = new System.Drawing.Size(186, 22);
			this.cm_ExportParm.Text = "Export Parameters";
			this.cm_ExportParm.Click += new System.EventHandler(this.cm_ExportParm_Click);
			// 
			// cm_ImportParm
			// 
			this.cm_ImportParm.Name = "cm_ImportParm";
			this.cm_ImportParm.Size = new System.Drawing.Size(186, 22);
			this.cm_ImportParm.Text = "Import Parameters";
			this.cm_ImportParm.Click += new System.EventHandler(this.cm_ImportParm_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(174, 6);
			// 
			// cm_MakeFactory
			// 
			this.cm_MakeFactory.Name = "cm_MakeFactory";
			this.cm_MakeFactory.Size = new System.Drawing.Size(177, 22);
			this.cm_MakeFactory.Text = "Make Factory";
			this.cm_MakeFactory.Click += new System.EventHandler(this.ts_MakeFactory_Click);
			// 
			// cm_LoadFactory
			// 
			this.cm_LoadFactory.Name = "cm_LoadFactory";
			this.cm_LoadFactory.Size = new System.Drawing.Size(177, 22);
			this.cm_LoadFactory.Text = "Load Factory";
			this.cm_LoadFactory.Click += new System.EventHandler(this.ts_LoadFactory_Click);
			// 
			// tm
			// 
			this.tm.AutoReset = false;
			this.tm.Channel = null;
			this.tm.EqIndex = 0;
			this.tm.HlpfType = "0";
			this.tm.Interval = 2000D;
			this.tm.SynchronizingObject = this;
			this.tm.Tag = null;
			// 
			// cm_DeleteDev
			// 
			this.cm_DeleteDev.Name = "cm_DeleteDev";
			this.cm_DeleteDev.Size = new System.Drawing.Size(32, 19);
			// 
			// cm_CopyDev
			// 
			this.cm_CopyDev.Name = "cm_CopyDev";
			this.cm_CopyDev.Size = new System.Drawing.Size(32, 19);
			// 
			// cm_PasteDev
			// 
			this.cm_PasteDev.Name = "cm_PasteDev";
			this.cm_PasteDev.Size = new System.Drawing.Size(32, 19);
			// 
			// tm_OnlineTest
			// 
			this.tm_OnlineTest.AutoReset = false;
			this.tm_OnlineTest.Channel = null;
			this.tm_OnlineTest.EqIndex = 0;
			this.tm_OnlineTest.HlpfType = "0";
			this.tm_OnlineTest.Interval = 1500D;
			this.tm_OnlineTest.SynchronizingObject = this;
			this.tm_OnlineTest.Tag = null;
			// 
			// btn_New
			// 
			this.btn_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_New.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_DA3013B,
            this.btn_DA3022B,
            this.btn_DA3024B,
            this.btn_DAS122B,
            this.btn_DAS124B,
            this.toolStripSeparator4,
            this.btn_DA3013A,
            this.btn_DA3022A,
            this.btn_DA3024A,
            this.btn_DAS122A,
            this.btn_DAS124A,
            this.toolStripSeparator13,
            this.btn_DA3044,
            this.btn_DA3046,
            this.btn_DA3048,
            this.toolStripSeparator14,
            this.btn_DA3088});
			this.btn_New.Image = ((System.Drawing.Image)(resources.GetObject("btn_New.Image")));
			this.btn_New.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_New.Name = "btn_New";
			this.btn_New.Size = new System.Drawing.Size(33, 27);
			// 
			// btn_DA3013B
			// 
			this.btn_DA3013B.Name = "btn_DA3013B";
			this.btn_DA3013B.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3013B.Tag = "0x01020A01";
			this.btn_DA3013B.Text = "DA3013B";
			this.btn_DA3013B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DA3022B
			// 
			this.btn_DA3022B.Name = "btn_DA3022B";
			this.btn_DA3022B.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3022B.Tag = "0x01020202";
			this.btn_DA3022B.Text = "DA3022B";
			this.btn_DA3022B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DA3024B
			// 
			this.btn_DA3024B.Name = "btn_DA3024B";
			this.btn_DA3024B.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3024B.Tag = "0x01020302";
			this.btn_DA3024B.Text = "DA3024B";
			this.btn_DA3024B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DAS122B
			// 
			this.btn_DAS122B.Name = "btn_DAS122B";
			this.btn_DAS122B.Size = new System.Drawing.Size(129, 22);
			this.btn_DAS122B.Tag = "0x01060201";
			this.btn_DAS122B.Text = "DAS122B";
			this.btn_DAS122B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DAS124B
			// 
			this.btn_DAS124B.Name = "btn_DAS124B";
			this.btn_DAS124B.Size = new System.Drawing.Size(129, 22);
			this.btn_DAS124B.Tag = "0x01060401";
			this.btn_DAS124B.Text = "DAS124B";
			this.btn_DAS124B.Click += new System.EventHandler(this.Uint_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(126, 6);
			// 
			// btn_DA3013A
			// 
			this.btn_DA3013A.Name = "btn_DA3013A";
			this.btn_DA3013A.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3013A.Tag = "0x01020A02";
			this.btn_DA3013A.Text = "DA3013A";
			this.btn_DA3013A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DA3022A
			// 
			this.btn_DA3022A.Name = "btn_DA3022A";
			this.btn_DA3022A.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3022A.Tag = "0x01020201";
			this.btn_DA3022A.Text = "DA3022A";
			this.btn_DA3022A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DA3024A
			// 
			this.btn_DA3024A.Name = "btn_DA3024A";
			this.btn_DA3024A.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3024A.Tag = "0x01020301";
			this.btn_DA3024A.Text = "DA3024A";
			this.btn_DA3024A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DAS122A
			// 
			this.btn_DAS122A.Name = "btn_DAS122A";
			this.btn_DAS122A.Size = new System.Drawing.Size(129, 22);
			this.btn_DAS122A.Tag = "0x01060101";
			this.btn_DAS122A.Text = "DAS122A";
			this.btn_DAS122A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DAS124A
			// 
			this.btn_DAS124A.Name = "btn_DAS124A";
			this.btn_DAS124A.Size = new System.Drawing.Size(129, 22);
			this.btn_DAS124A.Tag = "0x01060301";
			this.btn_DAS124A.Text = "DAS124A";
			this.btn_DAS124A.Click += new System.EventHandler(this.Uint_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(126, 6);
			// 
			// btn_DA3044
			// 
			this.btn_DA3044.Name = "btn_DA3044";
			this.btn_DA3044.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3044.Tag = "0x01020401";
			this.btn_DA3044.Text = "DA3044";
			this.btn_DA3044.Visible = false;
			this.btn_DA3044.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DA3046
			// 
			this.btn_DA3046.Name = "btn_DA3046";
			this.btn_DA3046.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3046.Tag = "0x01020501";
			this.btn_DA3046.Text = "DA3046";
			this.btn_DA3046.Visible = false;
			this.btn_DA3046.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_DA3048
			// 
			this.btn_DA3048.Name = "btn_DA3048";
			this.btn_DA3048.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3048.Tag = "0x01020B01";
			this.btn_DA3048.Text = "DA3048";
			this.btn_DA3048.Click += new System.EventHandler(this.Uint_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(126, 6);
			// 
			// btn_DA3088
			// 
			this.btn_DA3088.Name = "btn_DA3088";
			this.btn_DA3088.Size = new System.Drawing.Size(129, 22);
			this.btn_DA3088.Tag = "0x01020601";
			this.btn_DA3088.Text = "DA3088";
			this.btn_DA3088.Click += new System.EventHandler(this.Uint_Click);
			// 
			// btn_Open
			// 
			this.btn_Open.AutoSize = false;
			this.btn_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("btn_Open.Image")));
			this.btn_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Open.Name = "btn_Open";
			this.btn_Open.Size = new System.Drawing.Size(30, 24);
			this.btn_Open.Click += new System.EventHandler(this.ts_Open_Click);
			// 
			// btn_Save
			// 
			this.btn_Save.AutoSize = false;
			this.btn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Save.Enabled = false;
			this.btn_Save.Image = ((System.Drawing.Image)(resources.GetObject("btn_Save.Image")));
			this.btn_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(30, 24);
			this.btn_Save.Click += new System.EventHandler(this.ts_Save_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 30);
			// 
			// btn_Connect
			// 
			this.btn_Connect.AutoSize = false;
			this.btn_Connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Connect.Enabled = false;
			this.btn_Connect.Image = ((System.Drawing.Image)(resources.GetObject("btn_Connect.Image")));
			this.btn_Connect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Connect.Name = "btn_Connect";
			this.btn_Connect.Size = new System.Drawing.Size(30, 24);
			this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
			// 
			// btn_Refresh
			// 
			this.btn_Refresh.AutoSize = false;
			this.btn_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Refresh.Enabled = false;
			this.btn_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("btn_Refresh.Image")));
			this.btn_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Refresh.Name = "btn_Refresh";
			this.btn_Refresh.Size = new System.Drawing.Size(30, 24);
			this.btn_Refresh.Visible = false;
			this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
			// 
			// btn_DevMemory
			// 
			this.btn_DevMemory.AutoSize = false;
			this.btn_DevMemory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_DevMemory.Enabled = false;
			this.btn_DevMemory.Image = ((System.Drawing.Image)(resources.GetObject("btn_DevMemory.Image")));
			this.btn_DevMemory.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_DevMemory.Name = "btn_DevMemory";
			this.btn_DevMemory.Size = new System.Drawing.Size(30, 24);
			this.btn_DevMemory.Click += new System.EventHandler(this.cm_StoreMemory_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.AutoSize = false;
			this.toolStripSeparator5.BackColor = System.Drawing.Color.Gray;
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 30);
			// 
			// btn_Options
			// 
			this.btn_Options.AutoSize = false;
			this.btn_Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Options.Image = ((System.Drawing.Image)(resources.GetObject("btn_Options.Image")));
			this.btn_Options.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Options.Name = "btn_Options";
			this.btn_Options.Size = new System.Drawing.Size(30, 24);
			this.btn_Options.Click += new System.EventHandler(this.ts_Options_Click);
			// 
			// btn_SystemColor
			// 
			this.btn_SystemColor.AutoSize = false;
			this.btn_SystemColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_SystemColor.Image = ((System.Drawing.Image)(resources.GetObject("btn_SystemColor.Image")));
			this.btn_SystemColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_SystemColor.Name = "btn_SystemColor";
			this.btn_SystemColor.Size = new System.Drawing.Size(30, 24);
			this.btn_SystemColor.Click += new System.EventHandler(this.ts_SystemColor_Click);
			// 
			// btn_Print
			// 
			this.btn_Print.AutoSize = false;
			this.btn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Print.Image = ((System.Drawing.Image)(resources.GetObject("btn_Print.Image")));
			this.btn_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Print.Name = "btn_Print";
			this.btn_Print.Size = new System.Drawing.Size(30, 24);
			this.btn_Print.Visible = false;
			// 
			// btn_About
			// 
			this.btn_About.AutoSize = false;
			this.btn_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_About.Image = ((System.Drawing.Image)(resources.GetObject("btn_About.Image")));
			this.btn_About.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_About.Name = "btn_About";
			this.btn_About.Size = new System.Drawing.Size(30, 24);
			this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
			// 
			// Tsp
			// 
			this.Tsp.Arrow = System.Drawing.Color.Black;
			this.Tsp.AutoSize = false;
			this.Tsp.Back = System.Drawing.Color.White;
			this.Tsp.BackRadius = 4;
			this.Tsp.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.Tsp.Base = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.Tsp.BaseBorder = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Tsp.BaseFore = System.Drawing.Color.Black;
			this.Tsp.BaseForeAnamorphosis = false;
			this.Tsp.BaseForeAnamorphosisBorder = 4;
			this.Tsp.BaseForeAnamorphosisColor = System.Drawing.Color.White;
			this.Tsp.BaseHoverFore = System.Drawing.Color.Black;
			this.Tsp.BaseItemAnamorphosis = true;
			this.Tsp.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.Tsp.BaseItemBorderShow = true;
			this.Tsp.BaseItemDown = null;
			this.Tsp.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.Tsp.BaseItemMouse = null;
			this.Tsp.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.Tsp.BaseItemRadius = 4;
			this.Tsp.BaseItemRadiusStyle = AppControl.RoundStyle.None;
			this.Tsp.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.Tsp.CanOverflow = false;
			this.Tsp.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.Tsp.Fore = System.Drawing.Color.Black;
			this.Tsp.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
			this.Tsp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.Tsp.HoverFore = System.Drawing.Color.White;
			this.Tsp.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.Tsp.ItemAnamorphosis = false;
			this.Tsp.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.Tsp.ItemBorderShow = true;
			this.Tsp.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.Tsp.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.Tsp.ItemRadius = 4;
			this.Tsp.ItemRadiusStyle = AppControl.RoundStyle.None;
			this.Tsp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_New,
            this.btn_Scan,
            this.btn_Open,
            this.btn_Save,
            this.toolStripSeparator9,
            this.btn_Connect,
            this.btn_Refresh,
            this.btn_DevMemory,
            this.toolStripSeparator5,
            this.btn_Options,
            this.btn_SystemColor,
            this.btn_Print,
            this.btn_About});
			this.Tsp.Location = new System.Drawing.Point(10, 55);
			this.Tsp.Name = "Tsp";
			this.Tsp.RadiusStyle = AppControl.RoundStyle.None;
			this.Tsp.Size = new System.Drawing.Size(1319, 30);
			this.Tsp.TabIndex = 5;
			this.Tsp.Text = "myToolStrip1";
			this.Tsp.TitleAnamorphosis = true;
			this.Tsp.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.Tsp.TitleRadius = 4;
			this.Tsp.TitleRadiusStyle = AppControl.RoundStyle.None;
			// 
			// btn_Scan
			// 
			this.btn_Scan.AutoSize = false;
			this.btn_Scan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Scan.Image = ((System.Drawing.Image)(resources.GetObject("btn_Scan.Image")));
			this.btn_Scan.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Scan.Name = "btn_Scan";
			this.btn_Scan.Size = new System.Drawing.Size(30, 24);
			this.btn_Scan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Scan_MouseUp);
			// 
			// ts1
			// 
			this.ts1.AutoSize = false;
			this.ts1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.ts1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.ts1.Name = "ts1";
			this.ts1.Size = new System.Drawing.Size(170, 17);
			// 
			// ts2
			// 
			this.ts2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.ts2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.ts2.Name = "ts2";
			this.ts2.Size = new System.Drawing.Size(4, 17);
			// 
			// ts3
			// 
			this.ts3.AutoSize = false;
			this.ts3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.ts3.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.ts3.Name = "ts3";
			this.ts3.Size = new System.Drawing.Size(250, 17);
			// 
			// ts4
			// 
			this.ts4.AutoSize = false;
			this.ts4.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.ts4.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.ts4.Name = "ts4";
			this.ts4.Size = new System.Drawing.Size(100, 17);
			// 
			// ts5
			// 
			this.ts5.AutoSize = false;
			this.ts5.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.ts5.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.ts5.Name = "ts5";
			this.ts5.Size = new System.Drawing.Size(210, 17);
			this.ts5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Status
			// 
			this.Status.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts1,
            this.ts2,
            this.ts3,
            this.ts4,
            this.ts5});
			this.Status.Location = new System.Drawing.Point(10, 697);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(1319, 22);
			this.Status.SizingGrip = false;
			this.Status.TabIndex = 3;
			this.Status.Text = "statusStrip1";
			// 
			// pnl_tv
			// 
			this.pnl_tv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnl_tv.Controls.Add(this.tv);
			this.pnl_tv.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnl_tv.Location = new System.Drawing.Point(10, 85);
			this.pnl_tv.Name = "pnl_tv";
			this.pnl_tv.Size = new System.Drawing.Size(219, 612);
			this.pnl_tv.TabIndex = 2;
			// 
			// tv
			// 
			this.tv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.tv.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tv.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			this.tv.HideSelection = false;
			this.tv.ImageIndex = 0;
			this.tv.ImageList = this.img;
			this.tv.Indent = 23;
			this.tv.ItemHeight = 25;
			this.tv.Location = new System.Drawing.Point(0, 0);
			this.tv.Name = "tv";
			this.tv.Scrollable = false;
			this.tv.SelectedImageIndex = 0;
			this.tv.ShowNodeToolTips = true;
			this.tv.Size = new System.Drawing.Size(215, 608);
			this.tv.TabIndex = 0;
			this.tv.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tv_DrawNode);
			this.tv.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
			this.tv.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseDoubleClick);
			// 
			// ContextDev
			// 
			this.ContextDev.Arrow = System.Drawing.Color.Black;
			this.ContextDev.Back = System.Drawing.Color.White;
			this.ContextDev.BackRadius = 4;
			this.ContextDev.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
			this.ContextDev.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.ContextDev.Fore = System.Drawing.Color.Black;
			this.ContextDev.HoverFore = System.Drawing.Color.White;
			this.ContextDev.ItemAnamorphosis = true;
			this.ContextDev.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextDev.ItemBorderShow = true;
			this.ContextDev.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextDev.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextDev.ItemRadius = 4;
			this.ContextDev.ItemRadiusStyle = AppControl.RoundStyle.None;
			this.ContextDev.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddDev,
            this.DelDev,
            this.ModNetPara,
            this.toolStripSeparator6,
            this.btn_ModDevName,
            this.btnDelDev});
			this.ContextDev.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextDev.Name = "ContextGroup";
			this.ContextDev.RadiusStyle = AppControl.RoundStyle.None;
			this.ContextDev.Size = new System.Drawing.Size(173, 120);
			this.ContextDev.TitleAnamorphosis = true;
			this.ContextDev.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.ContextDev.TitleRadius = 4;
			this.ContextDev.TitleRadiusStyle = AppControl.RoundStyle.All;
			// 
			// AddDev
			// 
			this.AddDev.Name = "AddDev";
			this.AddDev.Size = new System.Drawing.Size(172, 22);
			this.AddDev.Text = "Add Device";
			this.AddDev.Visible = false;
			// 
			// DelDev
			// 
			this.DelDev.Name = "DelDev";
			this.DelDev.Size = new System.Drawing.Size(172, 22);
			this.DelDev.Text = "Remove Device";
			this.DelDev.Visible = false;
			// 
			// ModNetPara
			// 
			this.ModNetPara.Name = "ModNetPara";
			this.ModNetPara.Size = new System.Drawing.Size(172, 22);
			this.ModNetPara.Text = "Modify Net Para";
			this.ModNetPara.Click += new System.EventHandler(this.ModNetPara_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
			this.toolStripSeparator6.Visible = false;
			// 
			// btn_ModDevName
			// 
			this.btn_ModDevName.Name = "btn_ModDevName";
			this.btn_ModDevName.Size = new System.Drawing.Size(172, 22);
			this.btn_ModDevName.Text = "Device Name";
			this.btn_ModDevName.Visible = false;
			// 
			// btnDelDev
			// 
			this.btnDelDev.Name = "btnDelDev";
			this.btnDelDev.Size = new System.Drawing.Size(172, 22);
			this.btnDelDev.Text = "Delete Device";
			this.btnDelDev.Visible = false;
			// 
			// tm_Broadcast
			// 
			this.tm_Broadcast.AutoReset = false;
			this.tm_Broadcast.Channel = null;
			this.tm_Broadcast.EqIndex = 0;
			this.tm_Broadcast.HlpfType = "0";
			this.tm_Broadcast.Interval = 1000D;
			this.tm_Broadcast.SynchronizingObject = this;
			this.tm_Broadcast.Tag = null;
			// 
			// tm_ConType
			// 
			this.tm_ConType.Enabled = true;
			this.tm_ConType.Interval = 2000;
			this.tm_ConType.Tick += new System.EventHandler(this.tm_ConType_Tick);
			// 
			// FrmMainSingle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(1339, 729);
			this.Controls.Add(this.pnl_tv);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.Tsp);
			this.Controls.Add(this.menu);
			this.IsMdiContainer = true;
			this.MaximumSize = new System.Drawing.Size(0, 0);
			this.Name = "FrmMainSingle";
			this.RoundStyle = AppControl.RoundStyle.None;
			this.Text = "MELRONIX Studio";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainSingle_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainSingle_FormClosed);
			this.Load += new System.EventHandler(this.FrmMainSingle_Load);
			this.Shown += new System.EventHandler(this.FrmMainSingle_Shown);
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.ContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tm_OnlineTest)).EndInit();
			this.Tsp.ResumeLayout(false);
			this.Tsp.PerformLayout();
			this.Status.ResumeLayout(false);
			this.Status.PerformLayout();
			this.pnl_tv.ResumeLayout(false);
			this.ContextDev.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tm_Broadcast)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
