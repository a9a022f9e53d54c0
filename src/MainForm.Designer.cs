using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using C1.C1Excel;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

namespace MODBUS_config
{
	public partial class MainForm : Form
	{
		private void InitializeComponent()
		{
			components = new Container();
			ResourceManager resources = new ResourceManager(typeof (MainForm));
			COMsettingsTab = new UltraTabPageControl();
			groupBox1 = new GroupBox();
			SearchList = new ListBox();
			AddrHi = new NumericUpDown();
			label2 = new Label();
			label1 = new Label();
			AddrLo = new NumericUpDown();
			SearchDev = new UltraButton();
			ResetBtn = new UltraButton();
			StopBitCombo = new ComboBox();
			StopBitLbl = new Label();
			ParityCombo = new ComboBox();
			ParityLbl = new Label();
			BaudCombo = new ComboBox();
			BaudLbl = new Label();
			EL4019Tab = new UltraTabPageControl();
			Param4019tab = new TabControl();
			ConnectTab = new TabPage();
			TEXT4019WrBtn = new UltraButton();
			TEXT4019Edit = new UltraTextEditor();
			label20 = new Label();
			RESET = new UltraButton();
			BLINK = new UltraButton();
			label21 = new Label();
			Var4019Edit = new UltraTextEditor();
			label22 = new Label();
			Model4019Edit = new UltraTextEditor();
			RdIdentify4019btn = new UltraButton();
			groupBox5 = new GroupBox();
			InitLbl = new Label();
			label23 = new Label();
			Protocol4019type = new ComboBox();
			WrEx4019Btn = new UltraButton();
			label24 = new Label();
			label25 = new Label();
			label26 = new Label();
			Parity4019Combo = new ComboBox();
			Boud4019Combo = new ComboBox();
			Address4019edit = new NumericUpDown();
			label27 = new Label();
			Serial4019Edit = new UltraTextEditor();
			label28 = new Label();
			label43 = new Label();
			label44 = new Label();
			label45 = new Label();
			VerHard4019Edit = new UltraTextEditor();
			VerSoft4019Edit = new UltraTextEditor();
			Type4019Edit = new UltraTextEditor();
			Date4019 = new DateTimePicker();
			pictureBox1 = new PictureBox();
			ValuesTab = new TabPage();
			OprPeriod = new C1NumericEdit();
			label42 = new Label();
			label41 = new Label();
			CalText = new TextBox();
			DEFAULT_SET = new UltraButton();
			VERIFY_CLB = new UltraButton();
			RESTORE_CLB = new UltraButton();
			LATCH = new UltraButton();
			ReFresh4019GridBtn = new UltraButton();
			CalibGroup = new GroupBox();
			label13 = new Label();
			label12 = new Label();
			ClbRCompText = new TextBox();
			ClbSpanText = new TextBox();
			ClbOffsetText = new TextBox();
			ClbRCompBtn = new UltraButton();
			ClbSpanBtn = new UltraButton();
			ClbOffsetBtn = new UltraButton();
			NambAverage = new NumericUpDown();
			ChannelBox = new ComboBox();
			ExchangeBtn = new UltraButton();
			WrModeCheckBox = new CheckBox();
			TreePnl = new C1FlexGrid();
			GraphTab = new TabPage();
			panel2 = new Panel();
			SuperChart = new C1Chart();
			panel1 = new Panel();
			ch8 = new CheckBox();
			ch7 = new CheckBox();
			ch6 = new CheckBox();
			ch5 = new CheckBox();
			ch4 = new CheckBox();
			ch3 = new CheckBox();
			ch2 = new CheckBox();
			ch1 = new CheckBox();
			OTKtab = new TabPage();
			RdHiden4019btn = new UltraButton();
			groupBox4 = new GroupBox();
			dTdelayCh4019 = new C1NumericEdit();
			OffsetRComp24019 = new C1NumericEdit();
			OffsetRComp14019 = new C1NumericEdit();
			Init4019text = new TextBox();
			Init4019Btn = new UltraButton();
			label39 = new Label();
			wrNalad4019Btn = new UltraButton();
			label19 = new Label();
			label18 = new Label();
			label17 = new Label();
			SaveClb4019text = new TextBox();
			SaveCLB4019Btn = new UltraButton();
			label16 = new Label();
			groupBox3 = new GroupBox();
			SN4019Edit = new C1NumericEdit();
			OTK4019Write = new UltraButton();
			label15 = new Label();
			label14 = new Label();
			Date4019Edit = new DateTimePicker();
			ultraTabPageControl1 = new UltraTabPageControl();
			ultraTabPageControl2 = new UltraTabPageControl();
			Param40XXtab = new TabControl();
			tabPage1 = new TabPage();
			TEXTWrBtn = new UltraButton();
			TEXTEdit = new UltraTextEditor();
			label40 = new Label();
			RESETdev = new UltraButton();
			BLINKdev = new UltraButton();
			label38 = new Label();
			VarEdit = new UltraTextEditor();
			label37 = new Label();
			ModelEdit = new UltraTextEditor();
			RdIdentifybtn = new UltraButton();
			groupBox2 = new GroupBox();
			InitDevLbl = new Label();
			label11 = new Label();
			Protocoltype = new ComboBox();
			WrExBtn = new UltraButton();
			label10 = new Label();
			label9 = new Label();
			label7 = new Label();
			ParityDevCombo = new ComboBox();
			BoudCombo = new ComboBox();
			Addressedit = new NumericUpDown();
			label8 = new Label();
			SerialEdit = new UltraTextEditor();
			label6 = new Label();
			label5 = new Label();
			label4 = new Label();
			label3 = new Label();
			VerHardEdit = new UltraTextEditor();
			VerSoftEdit = new UltraTextEditor();
			TypeEdit = new UltraTextEditor();
			Date = new DateTimePicker();
			pictureBox = new PictureBox();
			tabPage2 = new TabPage();
			WrParamBtn = new UltraButton();
			CalTextEdit = new TextBox();
			DEFAULT_SETbtn = new UltraButton();
			VERIFY_CLBbtn = new UltraButton();
			RESTORE_CLBbtn = new UltraButton();
			OprPeriodDev = new C1NumericEdit();
			label29 = new Label();
			label30 = new Label();
			ReFreshGridBtn = new UltraButton();
			ExchangeDevBtn = new UltraButton();
			TreeXXPnl = new C1FlexGrid();
			tabPage3 = new TabPage();
			panel4 = new Panel();
			uniChart = new C1Chart();
			panel3 = new Panel();
			GraphGrid = new C1FlexGrid();
			tabPage4 = new TabPage();
			OTKgrid = new C1FlexGrid();
			RdHidenbtn = new UltraButton();
			groupBox7 = new GroupBox();
			SNEdit = new C1NumericEdit();
			OTKWrite = new UltraButton();
			label36 = new Label();
			label46 = new Label();
			DateEdit = new DateTimePicker();
			tabPage5 = new TabPage();
			RdHiden2btn = new UltraButton();
			AdjusteRgrid = new C1FlexGrid();
			groupBox6 = new GroupBox();
			InitText = new TextBox();
			InitAll_Btn = new UltraButton();
			label31 = new Label();
			SaveClbText = new TextBox();
			SaveClb_Btn = new UltraButton();
			label35 = new Label();
			TreePanel = new Panel();
			Tree = new UltraExplorerBar();
			TreeimageList = new ImageList(components);
			splitter1 = new Splitter();
			ParamPnl = new Panel();
			SettingsPnl = new Panel();
			GeneralTabs = new UltraTabControl();
			ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			splitter2 = new Splitter();
			LogPnl = new Panel();
			LogList = new ListBox();
			uToolbars = new UltraToolbarsManager(components);
			_Form1_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			_Form1_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			_Form1_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			_Form1_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			statusBar = new StatusBar();
			versionPnl = new StatusBarPanel();
			Ucount = new StatusBarPanel();
			ProtocolPnl = new StatusBarPanel();
			prBlink = new StatusBarPanel();
			timer500 = new Timer(components);
			ultraToolTipManager1 = new UltraToolTipManager(components);
			timer4019Ex = new Timer(components);
			SaveFileDialog = new SaveFileDialog();
			c1XLBook1 = new C1XLBook();
			TimerGrid = new Timer(components);
			PensColorList = new ImageList(components);
			OpenFileDialog = new OpenFileDialog();
			COMsettingsTab.SuspendLayout();
			groupBox1.SuspendLayout();
			((ISupportInitialize) (AddrHi)).BeginInit();
			((ISupportInitialize) (AddrLo)).BeginInit();
			EL4019Tab.SuspendLayout();
			Param4019tab.SuspendLayout();
			ConnectTab.SuspendLayout();
			((ISupportInitialize) (TEXT4019Edit)).BeginInit();
			((ISupportInitialize) (Var4019Edit)).BeginInit();
			((ISupportInitialize) (Model4019Edit)).BeginInit();
			groupBox5.SuspendLayout();
			((ISupportInitialize) (Address4019edit)).BeginInit();
			((ISupportInitialize) (Serial4019Edit)).BeginInit();
			((ISupportInitialize) (VerHard4019Edit)).BeginInit();
			((ISupportInitialize) (VerSoft4019Edit)).BeginInit();
			((ISupportInitialize) (Type4019Edit)).BeginInit();
			ValuesTab.SuspendLayout();
			((ISupportInitialize) (OprPeriod)).BeginInit();
			CalibGroup.SuspendLayout();
			((ISupportInitialize) (NambAverage)).BeginInit();
			((ISupportInitialize) (TreePnl)).BeginInit();
			GraphTab.SuspendLayout();
			panel2.SuspendLayout();
			((ISupportInitialize) (SuperChart)).BeginInit();
			panel1.SuspendLayout();
			OTKtab.SuspendLayout();
			groupBox4.SuspendLayout();
			((ISupportInitialize) (dTdelayCh4019)).BeginInit();
			((ISupportInitialize) (OffsetRComp24019)).BeginInit();
			((ISupportInitialize) (OffsetRComp14019)).BeginInit();
			groupBox3.SuspendLayout();
			((ISupportInitialize) (SN4019Edit)).BeginInit();
			ultraTabPageControl2.SuspendLayout();
			Param40XXtab.SuspendLayout();
			tabPage1.SuspendLayout();
			((ISupportInitialize) (TEXTEdit)).BeginInit();
			((ISupportInitialize) (VarEdit)).BeginInit();
			((ISupportInitialize) (ModelEdit)).BeginInit();
			groupBox2.SuspendLayout();
			((ISupportInitialize) (Addressedit)).BeginInit();
			((ISupportInitialize) (SerialEdit)).BeginInit();
			((ISupportInitialize) (VerHardEdit)).BeginInit();
			((ISupportInitialize) (VerSoftEdit)).BeginInit();
			((ISupportInitialize) (TypeEdit)).BeginInit();
			tabPage2.SuspendLayout();
			((ISupportInitialize) (OprPeriodDev)).BeginInit();
			((ISupportInitialize) (TreeXXPnl)).BeginInit();
			tabPage3.SuspendLayout();
			panel4.SuspendLayout();
			((ISupportInitialize) (uniChart)).BeginInit();
			panel3.SuspendLayout();
			((ISupportInitialize) (GraphGrid)).BeginInit();
			tabPage4.SuspendLayout();
			((ISupportInitialize) (OTKgrid)).BeginInit();
			groupBox7.SuspendLayout();
			((ISupportInitialize) (SNEdit)).BeginInit();
			tabPage5.SuspendLayout();
			((ISupportInitialize) (AdjusteRgrid)).BeginInit();
			groupBox6.SuspendLayout();
			TreePanel.SuspendLayout();
			((ISupportInitialize) (Tree)).BeginInit();
			ParamPnl.SuspendLayout();
			SettingsPnl.SuspendLayout();
			((ISupportInitialize) (GeneralTabs)).BeginInit();
			GeneralTabs.SuspendLayout();
			LogPnl.SuspendLayout();
			((ISupportInitialize) (uToolbars)).BeginInit();
			((ISupportInitialize) (versionPnl)).BeginInit();
			((ISupportInitialize) (Ucount)).BeginInit();
			((ISupportInitialize) (ProtocolPnl)).BeginInit();
			((ISupportInitialize) (prBlink)).BeginInit();
			SuspendLayout();
			// 
			// COMsettingsTab
			// 
			COMsettingsTab.Controls.Add(groupBox1);
			COMsettingsTab.Controls.Add(ResetBtn);
			COMsettingsTab.Controls.Add(StopBitCombo);
			COMsettingsTab.Controls.Add(StopBitLbl);
			COMsettingsTab.Controls.Add(ParityCombo);
			COMsettingsTab.Controls.Add(ParityLbl);
			COMsettingsTab.Controls.Add(BaudCombo);
			COMsettingsTab.Controls.Add(BaudLbl);
			COMsettingsTab.Location = new Point(-10000, -10000);
			COMsettingsTab.Name = "COMsettingsTab";
			COMsettingsTab.Size = new Size(781, 454);
			// 
			// groupBox1
			// 
			groupBox1.Anchor =
				((AnchorStyles)
				 ((((AnchorStyles.Top | AnchorStyles.Bottom)
				    | AnchorStyles.Left)
				   | AnchorStyles.Right)));
			groupBox1.BackColor = Color.Transparent;
			groupBox1.Controls.Add(SearchList);
			groupBox1.Controls.Add(AddrHi);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(AddrLo);
			groupBox1.Controls.Add(SearchDev);
			groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte) (204)));
			groupBox1.Location = new Point(0, 152);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(776, 294);
			groupBox1.TabIndex = 15;
			groupBox1.TabStop = false;
			groupBox1.Text = "Поиск приборов";
			// 
			// SearchList
			// 
			SearchList.Anchor =
				((AnchorStyles)
				 ((((AnchorStyles.Top | AnchorStyles.Bottom)
				    | AnchorStyles.Left)
				   | AnchorStyles.Right)));
			SearchList.Location = new Point(8, 56);
			SearchList.Name = "SearchList";
			SearchList.Size = new Size(760, 212);
			SearchList.TabIndex = 21;
			// 
			// AddrHi
			// 
			AddrHi.Location = new Point(208, 24);
			AddrHi.Maximum = new decimal(new int[] {247, 0, 0, 0});
			AddrHi.Minimum = new decimal(new int[] {1, 0, 0, 0});
			AddrHi.Name = "AddrHi";
			AddrHi.Size = new Size(56, 20);
			AddrHi.TabIndex = 20;
			AddrHi.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// label2
			// 
			label2.Location = new Point(168, 24);
			label2.Name = "label2";
			label2.Size = new Size(40, 23);
			label2.TabIndex = 19;
			label2.Text = "до";
			label2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			label1.Location = new Point(8, 24);
			label1.Name = "label1";
			label1.TabIndex = 18;
			label1.Text = "По адресам: от";
			label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// AddrLo
			// 
			AddrLo.Location = new Point(112, 24);
			AddrLo.Maximum = new decimal(new int[] {246, 0, 0, 0});
			AddrLo.Minimum = new decimal(new int[] {1, 0, 0, 0});
			AddrLo.Name = "AddrLo";
			AddrLo.Size = new Size(56, 20);
			AddrLo.TabIndex = 17;
			AddrLo.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// SearchDev
			// 
			SearchDev.Location = new Point(272, 24);
			SearchDev.Name = "SearchDev";
			SearchDev.Size = new Size(168, 23);
			SearchDev.TabIndex = 16;
			SearchDev.Text = "Начать поиск";
			SearchDev.Click += new System.EventHandler(SearchDev_Click);
			// 
			// ResetBtn
			// 
			ResetBtn.Location = new Point(32, 112);
			ResetBtn.Name = "ResetBtn";
			ResetBtn.Size = new Size(224, 24);
			ResetBtn.TabIndex = 14;
			ResetBtn.Text = "Значения по умолчанию";
			ResetBtn.Click += new System.EventHandler(ResetBtn_Click);
			// 
			// StopBitCombo
			// 
			StopBitCombo.ItemHeight = 13;
			StopBitCombo.Items.AddRange(new object[] {"1", "1.5", "2"});
			StopBitCombo.Location = new Point(136, 80);
			StopBitCombo.Name = "StopBitCombo";
			StopBitCombo.Size = new Size(121, 21);
			StopBitCombo.TabIndex = 12;
			StopBitCombo.Text = "comboBox2";
			StopBitCombo.SelectedIndexChanged += new System.EventHandler(StopBitCombo_SelectedIndexChanged);
			// 
			// StopBitLbl
			// 
			StopBitLbl.BackColor = Color.Transparent;
			StopBitLbl.Location = new Point(16, 80);
			StopBitLbl.Name = "StopBitLbl";
			StopBitLbl.Size = new Size(112, 23);
			StopBitLbl.TabIndex = 11;
			StopBitLbl.Text = "Кол-во стоп бит";
			StopBitLbl.TextAlign = ContentAlignment.MiddleRight;
			// 
			// ParityCombo
			// 
			ParityCombo.ItemHeight = 13;
			ParityCombo.Items.AddRange(new object[] {"нет", "нечетный", "четный"});
			ParityCombo.Location = new Point(136, 48);
			ParityCombo.Name = "ParityCombo";
			ParityCombo.Size = new Size(121, 21);
			ParityCombo.TabIndex = 10;
			ParityCombo.Text = "comboBox2";
			ParityCombo.SelectedIndexChanged += new System.EventHandler(ParityCombo_SelectedIndexChanged);
			// 
			// ParityLbl
			// 
			ParityLbl.BackColor = Color.Transparent;
			ParityLbl.Location = new Point(16, 48);
			ParityLbl.Name = "ParityLbl";
			ParityLbl.Size = new Size(112, 23);
			ParityLbl.TabIndex = 9;
			ParityLbl.Text = "Паритет";
			ParityLbl.TextAlign = ContentAlignment.MiddleRight;
			// 
			// BaudCombo
			// 
			BaudCombo.ItemHeight = 13;
			BaudCombo.Items.AddRange(new object[] {"1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200"});
			BaudCombo.Location = new Point(136, 16);
			BaudCombo.Name = "BaudCombo";
			BaudCombo.Size = new Size(121, 21);
			BaudCombo.TabIndex = 8;
			BaudCombo.Text = "comboBox1";
			BaudCombo.SelectedIndexChanged += new System.EventHandler(BaudCombo_SelectedIndexChanged);
			// 
			// BaudLbl
			// 
			BaudLbl.BackColor = Color.Transparent;
			BaudLbl.Location = new Point(16, 16);
			BaudLbl.Name = "BaudLbl";
			BaudLbl.Size = new Size(112, 23);
			BaudLbl.TabIndex = 7;
			BaudLbl.Text = "Скорость обмена";
			BaudLbl.TextAlign = ContentAlignment.MiddleRight;
			// 
			// EL4019Tab
			// 
			EL4019Tab.Controls.Add(Param4019tab);
			EL4019Tab.Location = new Point(-10000, -10000);
			EL4019Tab.Name = "EL4019Tab";
			EL4019Tab.Size = new Size(781, 454);
			// 
			// Param4019tab
			// 
			Param4019tab.Controls.Add(ConnectTab);
			Param4019tab.Controls.Add(ValuesTab);
			Param4019tab.Controls.Add(GraphTab);
			Param4019tab.Controls.Add(OTKtab);
			Param4019tab.Dock = DockStyle.Fill;
			Param4019tab.Location = new Point(0, 0);
			Param4019tab.Name = "Param4019tab";
			Param4019tab.SelectedIndex = 0;
			Param4019tab.Size = new Size(781, 454);
			Param4019tab.TabIndex = 0;
			Param4019tab.SelectedIndexChanged += new System.EventHandler(Param4019tab_SelectedIndexChanged);
			// 
			// ConnectTab
			// 
			ConnectTab.Controls.Add(TEXT4019WrBtn);
			ConnectTab.Controls.Add(TEXT4019Edit);
			ConnectTab.Controls.Add(label20);
			ConnectTab.Controls.Add(RESET);
			ConnectTab.Controls.Add(BLINK);
			ConnectTab.Controls.Add(label21);
			ConnectTab.Controls.Add(Var4019Edit);
			ConnectTab.Controls.Add(label22);
			ConnectTab.Controls.Add(Model4019Edit);
			ConnectTab.Controls.Add(RdIdentify4019btn);
			ConnectTab.Controls.Add(groupBox5);
			ConnectTab.Controls.Add(label27);
			ConnectTab.Controls.Add(Serial4019Edit);
			ConnectTab.Controls.Add(label28);
			ConnectTab.Controls.Add(label43);
			ConnectTab.Controls.Add(label44);
			ConnectTab.Controls.Add(label45);
			ConnectTab.Controls.Add(VerHard4019Edit);
			ConnectTab.Controls.Add(VerSoft4019Edit);
			ConnectTab.Controls.Add(Type4019Edit);
			ConnectTab.Controls.Add(Date4019);
			ConnectTab.Controls.Add(pictureBox1);
			ConnectTab.Location = new Point(4, 22);
			ConnectTab.Name = "ConnectTab";
			ConnectTab.Size = new Size(773, 428);
			ConnectTab.TabIndex = 1;
			ConnectTab.Text = "Идентификация";
			// 
			// TEXT4019WrBtn
			// 
			TEXT4019WrBtn.Location = new Point(600, 104);
			TEXT4019WrBtn.Name = "TEXT4019WrBtn";
			TEXT4019WrBtn.Size = new Size(160, 23);
			TEXT4019WrBtn.TabIndex = 78;
			TEXT4019WrBtn.Text = "<< Записать";
			TEXT4019WrBtn.Click += new System.EventHandler(TEXT4019WrBtn_Click);
			// 
			// TEXT4019Edit
			// 
			TEXT4019Edit.CharacterCasing = CharacterCasing.Upper;
			TEXT4019Edit.DisplayStyle = EmbeddableElementDisplayStyle.VisualStudio2005;
			TEXT4019Edit.Location = new Point(344, 104);
			TEXT4019Edit.MaxLength = 16;
			TEXT4019Edit.Name = "TEXT4019Edit";
			TEXT4019Edit.Size = new Size(248, 21);
			TEXT4019Edit.TabIndex = 77;
			TEXT4019Edit.UseFlatMode = DefaultableBoolean.False;
			TEXT4019Edit.UseOsThemes = DefaultableBoolean.False;
			// 
			// label20
			// 
			label20.Location = new Point(216, 104);
			label20.Name = "label20";
			label20.Size = new Size(136, 23);
			label20.TabIndex = 76;
			label20.Text = "Текст пользователя";
			label20.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// RESET
			// 
			RESET.Location = new Point(648, 264);
			RESET.Name = "RESET";
			RESET.Size = new Size(112, 23);
			RESET.TabIndex = 75;
			RESET.Text = "Перезапустить";
			RESET.Click += new System.EventHandler(RESET_Click);
			// 
			// BLINK
			// 
			BLINK.Location = new Point(424, 264);
			BLINK.Name = "BLINK";
			BLINK.Size = new Size(112, 23);
			BLINK.TabIndex = 74;
			BLINK.Text = "Помигать";
			BLINK.Click += new System.EventHandler(BLINK_Click);
			// 
			// label21
			// 
			label21.Location = new Point(472, 8);
			label21.Name = "label21";
			label21.Size = new Size(112, 16);
			label21.TabIndex = 73;
			label21.Text = "Вариант";
			// 
			// Var4019Edit
			// 
			Var4019Edit.CharacterCasing = CharacterCasing.Upper;
			Var4019Edit.DisplayStyle = EmbeddableElementDisplayStyle.VisualStudio2005;
			Var4019Edit.Location = new Point(472, 24);
			Var4019Edit.MaxLength = 10;
			Var4019Edit.Name = "Var4019Edit";
			Var4019Edit.ReadOnly = true;
			Var4019Edit.Size = new Size(118, 21);
			Var4019Edit.TabIndex = 72;
			Var4019Edit.UseFlatMode = DefaultableBoolean.False;
			Var4019Edit.UseOsThemes = DefaultableBoolean.False;
			// 
			// label22
			// 
			label22.Location = new Point(344, 8);
			label22.Name = "label22";
			label22.Size = new Size(112, 16);
			label22.TabIndex = 71;
			label22.Text = "Модель";
			// 
			// Model4019Edit
			// 
			Model4019Edit.CharacterCasing = CharacterCasing.Upper;
			Model4019Edit.DisplayStyle = EmbeddableElementDisplayStyle.VisualStudio2005;
			Model4019Edit.Location = new Point(344, 24);
			Model4019Edit.MaxLength = 10;
			Model4019Edit.Name = "Model4019Edit";
			Model4019Edit.ReadOnly = true;
			Model4019Edit.Size = new Size(118, 21);
			Model4019Edit.TabIndex = 70;
			Model4019Edit.UseFlatMode = DefaultableBoolean.False;
			Model4019Edit.UseOsThemes = DefaultableBoolean.False;
			// 
			// RdIdentify4019btn
			// 
			RdIdentify4019btn.Location = new Point(216, 264);
			RdIdentify4019btn.Name = "RdIdentify4019btn";
			RdIdentify4019btn.Size = new Size(112, 23);
			RdIdentify4019btn.TabIndex = 69;
			RdIdentify4019btn.Text = "Обновить";
			RdIdentify4019btn.Click += new System.EventHandler(RdIdentify4019btn_Click);
			// 
			// groupBox5
			// 
			groupBox5.Controls.Add(InitLbl);
			groupBox5.Controls.Add(label23);
			groupBox5.Controls.Add(Protocol4019type);
			groupBox5.Controls.Add(WrEx4019Btn);
			groupBox5.Controls.Add(label24);
			groupBox5.Controls.Add(label25);
			groupBox5.Controls.Add(label26);
			groupBox5.Controls.Add(Parity4019Combo);
			groupBox5.Controls.Add(Boud4019Combo);
			groupBox5.Controls.Add(Address4019edit);
			groupBox5.Location = new Point(216, 136);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new Size(544, 120);
			groupBox5.TabIndex = 68;
			groupBox5.TabStop = false;
			groupBox5.Text = "Параметры обмена";
			// 
			// InitLbl
			// 
			InitLbl.BackColor = Color.Red;
			InitLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (204)));
			InitLbl.ForeColor = Color.White;
			InitLbl.Location = new Point(8, 16);
			InitLbl.Name = "InitLbl";
			InitLbl.Size = new Size(120, 16);
			InitLbl.TabIndex = 42;
			InitLbl.Text = "Включен режим INIT";
			InitLbl.Visible = false;
			// 
			// label23
			// 
			label23.Location = new Point(352, 40);
			label23.Name = "label23";
			label23.Size = new Size(120, 16);
			label23.TabIndex = 41;
			label23.Text = "Тип протокола";
			// 
			// Protocol4019type
			// 
			Protocol4019type.ItemHeight = 13;
			Protocol4019type.Items.AddRange(new object[] {"Modbus RTU", "Zalvorio ASCII"});
			Protocol4019type.Location = new Point(352, 56);
			Protocol4019type.Name = "Protocol4019type";
			Protocol4019type.Size = new Size(121, 21);
			Protocol4019type.TabIndex = 40;
			Protocol4019type.Text = "Modbus RTU";
			// 
			// WrEx4019Btn
			// 
			WrEx4019Btn.Location = new Point(8, 88);
			WrEx4019Btn.Name = "WrEx4019Btn";
			WrEx4019Btn.Size = new Size(208, 23);
			WrEx4019Btn.TabIndex = 39;
			WrEx4019Btn.Text = "Записать параметры обмена";
			WrEx4019Btn.Click += new System.EventHandler(WrEx4019Btn_Click);
			// 
			// label24
			// 
			label24.Location = new Point(224, 40);
			label24.Name = "label24";
			label24.Size = new Size(112, 16);
			label24.TabIndex = 38;
			label24.Text = "Паритет";
			// 
			// label25
			// 
			label25.Location = new Point(144, 40);
			label25.Name = "label25";
			label25.Size = new Size(72, 16);
			label25.TabIndex = 37;
			label25.Text = "Адрес";
			// 
			// label26
			// 
			label26.Location = new Point(8, 40);
			label26.Name = "label26";
			label26.Size = new Size(120, 16);
			label26.TabIndex = 36;
			label26.Text = "Скорость обмена";
			// 
			// Parity4019Combo
			// 
			Parity4019Combo.ItemHeight = 13;
			Parity4019Combo.Items.AddRange(new object[] {"нет", "нечетный", "четный"});
			Parity4019Combo.Location = new Point(224, 56);
			Parity4019Combo.Name = "Parity4019Combo";
			Parity4019Combo.Size = new Size(121, 21);
			Parity4019Combo.TabIndex = 35;
			// 
			// Boud4019Combo
			// 
			Boud4019Combo.ItemHeight = 13;
			Boud4019Combo.Items.AddRange(new object[] {"1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200"});
			Boud4019Combo.Location = new Point(8, 56);
			Boud4019Combo.Name = "Boud4019Combo";
			Boud4019Combo.Size = new Size(121, 21);
			Boud4019Combo.TabIndex = 34;
			// 
			// Address4019edit
			// 
			Address4019edit.Location = new Point(144, 56);
			Address4019edit.Maximum = new decimal(new int[] {247, 0, 0, 0});
			Address4019edit.Name = "Address4019edit";
			Address4019edit.Size = new Size(72, 20);
			Address4019edit.TabIndex = 32;
			Address4019edit.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// label27
			// 
			label27.Location = new Point(216, 56);
			label27.Name = "label27";
			label27.Size = new Size(112, 16);
			label27.TabIndex = 67;
			label27.Text = "Серийный номер";
			// 
			// Serial4019Edit
			// 
			Serial4019Edit.CharacterCasing = CharacterCasing.Upper;
			Serial4019Edit.DisplayStyle = EmbeddableElementDisplayStyle.VisualStudio2005;
			Serial4019Edit.Location = new Point(216, 72);
			Serial4019Edit.MaxLength = 10;
			Serial4019Edit.Name = "Serial4019Edit";
			Serial4019Edit.ReadOnly = true;
			Serial4019Edit.Size = new Size(120, 21);
			Serial4019Edit.TabIndex = 66;
			Serial4019Edit.UseFlatMode = DefaultableBoolean.False;
			Serial4019Edit.UseOsThemes = DefaultableBoolean.False;
			// 
			// label28
			// 
			label28.Location = new Point(600, 56);
			label28.Name = "label28";
			label28.Size = new Size(160, 16);
			label28.TabIndex = 65;
			label28.Text = "Дата выпуска";
			// 
			// label43
			// 
			label43.Location = new Point(472, 56);
			label43.Name = "label43";
			label43.Size = new Size(120, 16);
			label43.TabIndex = 64;
			label43.Text = "Версия плат";
			// 
			// label44
			// 
			label44.Location = new Point(344, 56);
			label44.Name = "label44";
			label44.Size = new Size(112, 16);
			label44.TabIndex = 63;
			label44.Text = "Версия ПО";
			// 
			// label45
			// 
			label45.Location = new Point(216, 8);
			label45.Name = "label45";
			label45.Size = new Size(112, 16);
			label45.TabIndex = 62;
			label45.Text = "Тип";
			// 
			// VerHard4019Edit
			// 
			VerHard4019Edit.CharacterCasing = CharacterCasing.Upper;
			VerHard4019Edit.DisplayStyle = EmbeddableElementDisplayStyle.VisualStudio2005;
			VerHard4019Edit.Location = new Point(472, 72);
			VerHard4019Edit.MaxLength = 10;
			VerHard4019Edit.Name = "VerHard4019Edit";
			VerHard4019Edit.ReadOnly = true;
			VerHard4019Edit.Size = new Size(118, 21);
			VerHard4019Edit.TabIndex = 61;
			VerHard4019Edit.UseFlatMode = DefaultableBoolean.False;
			VerHard4019Edit.UseOsThemes = DefaultableBoolean.False;
			// 
			// VerSoft4019Edit
			// 
			VerSoft4019Edit.CharacterCasing = CharacterCasing.Upper;
			VerSoft4019Edit.DisplayStyle = EmbeddableElementDisplayStyle.VisualStudio2005;
			VerSoft4019Edit.Location = new Point(344, 72);
			VerSoft4019Edit.MaxLength = 10;
			VerSoft4019Edit.Name = "VerSoft4019Edit";
			VerSoft4019Edit.ReadOnly = true;
			VerSoft4019Edit.Size = new Size(118, 21);
			VerSoft4019Edit.TabIndex = 60;
			VerSoft4019Edit.UseFlatMode = DefaultableBoolean.False;
			VerSoft4019Edit.UseOsThemes = DefaultableBoolean.False;
			// 
			// Type4019Edit
			// 
			Type4019Edit.CharacterCasing = CharacterCasing.Upper;
			Type4019Edit.DisplayStyle = EmbeddableElementDisplayStyle.VisualStudio2005;
			Type4019Edit.Location = new Point(216, 24);
			Type4019Edit.MaxLength = 10;
			Type4019Edit.Name = "Type4019Edit";
			Type4019Edit.ReadOnly = true;
			Type4019Edit.Size = new Size(118, 21);
			Type4019Edit.TabIndex = 59;
			Type4019Edit.UseFlatMode = DefaultableBoolean.False;
			Type4019Edit.UseOsThemes = DefaultableBoolean.False;
			// 
			// Date4019
			// 
			Date4019.Enabled = false;
			Date4019.Location = new Point(600, 72);
			Date4019.Name = "Date4019";
			Date4019.Size = new Size(160, 20);
			Date4019.TabIndex = 58;
			// 
			// pictureBox1
			// 
			pictureBox1.Image = (Image) (resources.GetObject("pictureBox1.Image"));
			pictureBox1.Location = new Point(8, 8);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(192, 280);
			InitializeEL4019Tabs();
			InitializeUniversalTabs();
			InitializePanels();
			InitializeToolbars();
		}
	}
}
