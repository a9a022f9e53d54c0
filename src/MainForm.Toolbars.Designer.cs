namespace MODBUS_config
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class MainForm
    {
        private void InitializeToolbars()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool __fileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool __loadBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool __saveBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveBtn");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool __propertiesMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PropertiesMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool __settingsMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("SettingsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool __viewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool __helpMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool __helpmenuBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpmenuBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool __aboutMBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutMBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool __loadBtn_v = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadBtn");
            Infragistics.Win.Appearance __iconApp1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool __saveBtn_v = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveBtn");
            Infragistics.Win.Appearance __iconApp2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool __AntiAliasTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AntiAliasTool", "");
            Infragistics.Win.Appearance __iconApp3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool __LegendTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("LegendTool", "");
            Infragistics.Win.Appearance __iconApp4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool __ZoomingTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ZoomingTool", "");
            Infragistics.Win.Appearance __iconApp5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool __SqZoomTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SqZoomTool", "");
            Infragistics.Win.Appearance __iconApp6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool __SZoomAllTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("sZoomAllTool");
            Infragistics.Win.Appearance __iconApp7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool __PanTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PanTool", "");
            Infragistics.Win.Appearance __iconApp8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool __sAlignVisTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("sAlignVisTool", "");
            Infragistics.Win.Appearance __iconApp9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool __ImageFileTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImageFileTool");
            Infragistics.Win.Appearance __iconApp10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool __connectMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ConnectMenu");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool __COMmenu = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("COMmenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool __SearchMenuBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("SearchMenuBtn");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool __COMmenu_v = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("COMmenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool __helpmenuBtn_v = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpmenuBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool __aboutMBtn_v = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutMBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool __SearchMenuBtn_v = new Infragistics.Win.UltraWinToolbars.ButtonTool("SearchMenuBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool __LOGTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("LOGTool");
            Infragistics.Win.Appearance __iconApp11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool __StartStopMBtn = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StartStopMBtn", "");
            Infragistics.Win.Appearance __iconApp12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ___iconApp12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool __TestAddDevBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool("TestAddDevBtn");
            Infragistics.Win.Appearance __iconApp13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool __XautoMaxtool = new Infragistics.Win.UltraWinToolbars.ButtonTool("XautoMaxtool");
            Infragistics.Win.Appearance __iconApp14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool __ClearAllSeriesTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearAllSeriesTool");
            Infragistics.Win.Appearance __iconApp15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool __SettingsMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("SettingsMenu");
            Infragistics.Win.UltraWinToolbars.ToolBase[] __flatToolArray58 = null;

            __fileMenu.SharedProps.Caption = "Файл";
            Infragistics.Win.UltraWinToolbars.ToolsCollection __tempTools59 = __fileMenu.Tools;
            __flatToolArray58 = new Infragistics.Win.UltraWinToolbars.ToolBase[] { __loadBtn, __saveBtn };
            __tempTools59.AddRange(__flatToolArray58);
            __propertiesMenu.SharedProps.Caption = "Настройки";
            Infragistics.Win.UltraWinToolbars.ToolsCollection __tempTools60 = __propertiesMenu.Tools;
            __flatToolArray58 = new Infragistics.Win.UltraWinToolbars.ToolBase[] { __settingsMenu };
            __tempTools60.AddRange(__flatToolArray58);
            __viewMenu.SharedProps.Caption = "Вид";
            __helpMenu.SharedProps.Caption = "Помощь";
            Infragistics.Win.UltraWinToolbars.ToolsCollection __tempTools61 = __helpMenu.Tools;
            __flatToolArray58 = new Infragistics.Win.UltraWinToolbars.ToolBase[] { __helpmenuBtn, __aboutMBtn };
            __tempTools61.AddRange(__flatToolArray58);
            __iconApp1.Image = ((object)(resources.GetObject("appearance20.Image")));
            __loadBtn_v.SharedProps.AppearancesSmall.Appearance = __iconApp1;
            __loadBtn_v.SharedProps.Caption = "Загрузить";
            __loadBtn_v.SharedProps.ToolTipText = "Загрузить сохраненные параметры прибора";
            __iconApp2.Image = ((object)(resources.GetObject("appearance21.Image")));
            __saveBtn_v.SharedProps.AppearancesSmall.Appearance = __iconApp2;
            __saveBtn_v.SharedProps.Caption = "Сохранить";
            __saveBtn_v.SharedProps.ToolTipText = "Сохранить параметры прибора";
            __iconApp3.Image = ((object)(resources.GetObject("appearance22.Image")));
            __AntiAliasTool.SharedProps.AppearancesSmall.Appearance = __iconApp3;
            __AntiAliasTool.SharedProps.Caption = "Сглаживание";
            __AntiAliasTool.SharedProps.ToolTipText = "Сглаживание";
            __LegendTool.Checked = true;
            __iconApp4.Image = ((object)(resources.GetObject("appearance23.Image")));
            __LegendTool.SharedProps.AppearancesSmall.Appearance = __iconApp4;
            __LegendTool.SharedProps.Caption = "Список";
            __LegendTool.SharedProps.ToolTipText = "Список графиков";
            __iconApp5.Image = ((object)(resources.GetObject("appearance24.Image")));
            __ZoomingTool.SharedProps.AppearancesSmall.Appearance = __iconApp5;
            __ZoomingTool.SharedProps.Caption = "ZoomingTool";
            __ZoomingTool.SharedProps.ToolTipText = "Масштабирование (Ctrl+LMouseBtn)";
            __iconApp6.Image = ((object)(resources.GetObject("appearance25.Image")));
            __SqZoomTool.SharedProps.AppearancesSmall.Appearance = __iconApp6;
            __SqZoomTool.SharedProps.Caption = "SqZoomTool";
            __SqZoomTool.SharedProps.ToolTipText = "Показать область (Alt+LMouseBtn)";
            __iconApp7.Image = ((object)(resources.GetObject("appearance26.Image")));
            __SZoomAllTool.SharedProps.AppearancesSmall.Appearance = __iconApp7;
            __SZoomAllTool.SharedProps.Caption = "sZoomAllTool";
            __SZoomAllTool.SharedProps.ToolTipText = "Общий автомасштаб";
            __iconApp8.Image = ((object)(resources.GetObject("appearance27.Image")));
            __PanTool.SharedProps.AppearancesSmall.Appearance = __iconApp8;
            __PanTool.SharedProps.Caption = "PanTool";
            __PanTool.SharedProps.ToolTipText = "Перемещение (Shift+LMouseBtn)";
            __iconApp9.Image = ((object)(resources.GetObject("appearance28.Image")));
            __sAlignVisTool.SharedProps.AppearancesSmall.Appearance = __iconApp9;
            __sAlignVisTool.SharedProps.Caption = "sAlignVisTool";
            __sAlignVisTool.SharedProps.ToolTipText = "Повернуть график на 90°";
            __iconApp10.Image = ((object)(resources.GetObject("appearance29.Image")));
            __ImageFileTool.SharedProps.AppearancesSmall.Appearance = __iconApp10;
            __ImageFileTool.SharedProps.Caption = "ImageFileTool";
            __ImageFileTool.SharedProps.ToolTipText = "Сохранить изображение графика в файл";
            __connectMenu.SharedProps.Caption = "Подключение";
            Infragistics.Win.UltraWinToolbars.ToolsCollection __tempTools62 = __connectMenu.Tools;
            __flatToolArray58 = new Infragistics.Win.UltraWinToolbars.ToolBase[] { __COMmenu, __SearchMenuBtn };
            __tempTools62.AddRange(__flatToolArray58);
            __COMmenu_v.SharedProps.Caption = "Последовательный порт";
            __helpmenuBtn_v.SharedProps.Caption = "Справка";
            __aboutMBtn_v.SharedProps.Caption = "О программе";
            __SearchMenuBtn_v.SharedProps.Caption = "Поиск устройств";
            __iconApp11.Image = ((object)(resources.GetObject("appearance30.Image")));
            __LOGTool.SharedProps.AppearancesSmall.Appearance = __iconApp11;
            __LOGTool.SharedProps.Caption = "FindBtn";
            __LOGTool.SharedProps.ToolTipText = "Протоколирвание обмена";
            __iconApp12.Image = ((object)(resources.GetObject("appearance31.Image")));
            __StartStopMBtn.SharedProps.AppearancesSmall.Appearance = __iconApp12;
            ___iconApp12.Image = ((object)(resources.GetObject("appearance32.Image")));
            __StartStopMBtn.SharedProps.AppearancesSmall.PressedAppearanceOnToolbar = ___iconApp12;
            __StartStopMBtn.SharedProps.Caption = "StartStopBtn";
            __StartStopMBtn.SharedProps.ToolTipText = "Запуск/Останов обмена";
            __iconApp13.Image = ((object)(resources.GetObject("appearance33.Image")));
            __TestAddDevBtn.SharedProps.AppearancesSmall.Appearance = __iconApp13;
            __TestAddDevBtn.SharedProps.Caption = "TestAddDevBtn";
            __iconApp14.Image = ((object)(resources.GetObject("appearance34.Image")));
            __XautoMaxtool.SharedProps.AppearancesSmall.Appearance = __iconApp14;
            __XautoMaxtool.SharedProps.Caption = "XautoMaxtool";
            __XautoMaxtool.SharedProps.ToolTipText = "Автомасштаб по увеличению времени";
            __iconApp15.Image = ((object)(resources.GetObject("appearance35.Image")));
            __ClearAllSeriesTool.SharedProps.AppearancesSmall.Appearance = __iconApp15;
            __ClearAllSeriesTool.SharedProps.Caption = "ClearAllSeriesTool";
            __ClearAllSeriesTool.SharedProps.ToolTipText = "Очистить график";
            __SettingsMenu.SharedProps.Caption = "Параметры";
            Infragistics.Win.UltraWinToolbars.RootToolsCollection __tempTools63 = this.uToolbars.Tools;
            __flatToolArray58 = new Infragistics.Win.UltraWinToolbars.ToolBase[] { __fileMenu, __propertiesMenu, __viewMenu, __helpMenu, __loadBtn_v, __saveBtn_v, __AntiAliasTool, __LegendTool, __ZoomingTool, __SqZoomTool, __SZoomAllTool, __PanTool, __sAlignVisTool, __ImageFileTool, __connectMenu, __COMmenu_v, __helpmenuBtn_v, __aboutMBtn_v, __SearchMenuBtn_v, __LOGTool, __StartStopMBtn, __TestAddDevBtn, __XautoMaxtool, __ClearAllSeriesTool, __SettingsMenu };
            __tempTools63.AddRange(__flatToolArray58);
            this.uToolbars.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.uToolbars.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uToolbars.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this._Form1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Lavender;
            this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
            this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(984, 50);
            this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.uToolbars;
            this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Lavender;
            this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 688);
            this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
            this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(984, 0);
            this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.uToolbars;
            this._Form1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Lavender;
            this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 50);
            this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
            this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 638);
            this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.uToolbars;
            this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Lavender;
            this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(984, 50);
            this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
            this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 638);
            this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.uToolbars;
            this.statusBar.Enabled = false;
            this.statusBar.Location = new System.Drawing.Point(0, 688);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { this.versionPnl, this.Ucount, this.ProtocolPnl, this.prBlink });
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(984, 22);
            this.statusBar.TabIndex = 7;
            // 
            // versionPnl
            // 
            this.versionPnl.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.versionPnl.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.versionPnl.Text = "ver. 1.00.0000";
            this.versionPnl.Width = 86;
            // 
            // Ucount
            // 
            this.Ucount.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.Ucount.Icon = ((System.Drawing.Icon)(resources.GetObject("Ucount.Icon")));
            this.Ucount.Text = "8 портов; 18 устройств";
            this.Ucount.Width = 155;
            // 
            // ProtocolPnl
            // 
            this.ProtocolPnl.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.ProtocolPnl.Icon = ((System.Drawing.Icon)(resources.GetObject("ProtocolPnl.Icon")));
            this.ProtocolPnl.Text = "MODBUS";
            this.ProtocolPnl.Width = 85;
            // 
            // prBlink
            // 
            this.prBlink.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.prBlink.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.prBlink.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.prBlink.Icon = ((System.Drawing.Icon)(resources.GetObject("prBlink.Icon")));
            this.prBlink.Width = 31;
            // 
            // timer500
            // 
            this.timer500.Enabled = true;
            this.timer500.Interval = 500;
            this.timer500.Tick += new System.EventHandler(this.timer500_Tick);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // timer4019Ex
            // 
            this.timer4019Ex.Interval = 200;
            this.timer4019Ex.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TimerGrid
            // 
            this.TimerGrid.Interval = 200;
            this.TimerGrid.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // PensColorList
            // 
            this.PensColorList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.PensColorList.ImageSize = new System.Drawing.Size(22, 18);
            this.PensColorList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PensColorList.ImageStream")));
            this.PensColorList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(984, 710);
            this.Controls.Add(this.ParamPnl);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.TreePanel);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "EL-4000_config";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.COMsettingsTab.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AddrHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddrLo)).EndInit();
            this.EL4019Tab.ResumeLayout(false);
            this.Param4019tab.ResumeLayout(false);
            this.ConnectTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TEXT4019Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Var4019Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model4019Edit)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Address4019edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Serial4019Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerHard4019Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerSoft4019Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Type4019Edit)).EndInit();
            this.ValuesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OprPeriod)).EndInit();
            this.CalibGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NambAverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreePnl)).EndInit();
            this.GraphTab.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SuperChart)).EndInit();
            this.panel1.ResumeLayout(false);
            this.OTKtab.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dTdelayCh4019)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetRComp24019)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetRComp14019)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SN4019Edit)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.Param40XXtab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TEXTEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VarEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelEdit)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Addressedit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerialEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerHardEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerSoftEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeEdit)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OprPeriodDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeXXPnl)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uniChart)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GraphGrid)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OTKgrid)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SNEdit)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AdjusteRgrid)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.TreePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tree)).EndInit();
            this.ParamPnl.ResumeLayout(false);
            this.SettingsPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralTabs)).EndInit();
            this.GeneralTabs.ResumeLayout(false);
            this.LogPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uToolbars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.versionPnl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ucount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProtocolPnl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prBlink)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
