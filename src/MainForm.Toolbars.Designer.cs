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
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool22 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveBtn");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool23 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PropertiesMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SettingsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool24 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool25 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpmenuBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutMBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadBtn");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveBtn");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AntiAliasTool", "");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("LegendTool", "");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ZoomingTool", "");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SqZoomTool", "");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sZoomAllTool");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PanTool", "");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("sAlignVisTool", "");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImageFileTool");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool26 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ConnectMenu");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("COMmenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SearchMenuBtn");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("COMmenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpmenuBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutMBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SearchMenuBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LOGTool");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StartStopMBtn", "");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TestAddDevBtn");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("XautoMaxtool");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearAllSeriesTool");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SettingsMenu");

            popupMenuTool22.SharedProps.Caption = "Файл";
            popupMenuTool22.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool12, buttonTool13 });
            popupMenuTool23.SharedProps.Caption = "Настройки";
            popupMenuTool23.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool14 });
            popupMenuTool24.SharedProps.Caption = "Вид";
            popupMenuTool25.SharedProps.Caption = "Помощь";
            popupMenuTool25.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool15, buttonTool16 });
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            buttonTool17.SharedProps.AppearancesSmall.Appearance = appearance20;
            buttonTool17.SharedProps.Caption = "Загрузить";
            buttonTool17.SharedProps.ToolTipText = "Загрузить сохраненные параметры прибора";
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            buttonTool18.SharedProps.AppearancesSmall.Appearance = appearance21;
            buttonTool18.SharedProps.Caption = "Сохранить";
            buttonTool18.SharedProps.ToolTipText = "Сохранить параметры прибора";
            appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
            stateButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance22;
            stateButtonTool15.SharedProps.Caption = "Сглаживание";
            stateButtonTool15.SharedProps.ToolTipText = "Сглаживание";
            stateButtonTool16.Checked = true;
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            stateButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance23;
            stateButtonTool16.SharedProps.Caption = "Список";
            stateButtonTool16.SharedProps.ToolTipText = "Список графиков";
            appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
            stateButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance24;
            stateButtonTool17.SharedProps.Caption = "ZoomingTool";
            stateButtonTool17.SharedProps.ToolTipText = "Масштабирование (Ctrl+LMouseBtn)";
            appearance25.Image = ((object)(resources.GetObject("appearance25.Image")));
            stateButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance25;
            stateButtonTool18.SharedProps.Caption = "SqZoomTool";
            stateButtonTool18.SharedProps.ToolTipText = "Показать область (Alt+LMouseBtn)";
            appearance26.Image = ((object)(resources.GetObject("appearance26.Image")));
            buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance26;
            buttonTool19.SharedProps.Caption = "sZoomAllTool";
            buttonTool19.SharedProps.ToolTipText = "Общий автомасштаб";
            appearance27.Image = ((object)(resources.GetObject("appearance27.Image")));
            stateButtonTool19.SharedProps.AppearancesSmall.Appearance = appearance27;
            stateButtonTool19.SharedProps.Caption = "PanTool";
            stateButtonTool19.SharedProps.ToolTipText = "Перемещение (Shift+LMouseBtn)";
            appearance28.Image = ((object)(resources.GetObject("appearance28.Image")));
            stateButtonTool20.SharedProps.AppearancesSmall.Appearance = appearance28;
            stateButtonTool20.SharedProps.Caption = "sAlignVisTool";
            stateButtonTool20.SharedProps.ToolTipText = "Повернуть график на 90°";
            appearance29.Image = ((object)(resources.GetObject("appearance29.Image")));
            buttonTool20.SharedProps.AppearancesSmall.Appearance = appearance29;
            buttonTool20.SharedProps.Caption = "ImageFileTool";
            buttonTool20.SharedProps.ToolTipText = "Сохранить изображение графика в файл";
            popupMenuTool26.SharedProps.Caption = "Подключение";
            popupMenuTool26.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { popupControlContainerTool1, buttonTool21 });
            popupControlContainerTool2.SharedProps.Caption = "Последовательный порт";
            buttonTool22.SharedProps.Caption = "Справка";
            buttonTool23.SharedProps.Caption = "О программе";
            buttonTool24.SharedProps.Caption = "Поиск устройств";
            appearance30.Image = ((object)(resources.GetObject("appearance30.Image")));
            buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance30;
            buttonTool25.SharedProps.Caption = "FindBtn";
            buttonTool25.SharedProps.ToolTipText = "Протоколирвание обмена";
            appearance31.Image = ((object)(resources.GetObject("appearance31.Image")));
            stateButtonTool21.SharedProps.AppearancesSmall.Appearance = appearance31;
            appearance32.Image = ((object)(resources.GetObject("appearance32.Image")));
            stateButtonTool21.SharedProps.AppearancesSmall.PressedAppearanceOnToolbar = appearance32;
            stateButtonTool21.SharedProps.Caption = "StartStopBtn";
            stateButtonTool21.SharedProps.ToolTipText = "Запуск/Останов обмена";
            appearance33.Image = ((object)(resources.GetObject("appearance33.Image")));
            buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance33;
            buttonTool26.SharedProps.Caption = "TestAddDevBtn";
            appearance34.Image = ((object)(resources.GetObject("appearance34.Image")));
            buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance34;
            buttonTool27.SharedProps.Caption = "XautoMaxtool";
            buttonTool27.SharedProps.ToolTipText = "Автомасштаб по увеличению времени";
            appearance35.Image = ((object)(resources.GetObject("appearance35.Image")));
            buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance35;
            buttonTool28.SharedProps.Caption = "ClearAllSeriesTool";
            buttonTool28.SharedProps.ToolTipText = "Очистить график";
            buttonTool29.SharedProps.Caption = "Параметры";
            this.uToolbars.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { popupMenuTool22, popupMenuTool23, popupMenuTool24, popupMenuTool25, buttonTool17, buttonTool18, stateButtonTool15, stateButtonTool16, stateButtonTool17, stateButtonTool18, buttonTool19, stateButtonTool19, stateButtonTool20, buttonTool20, popupMenuTool26, popupControlContainerTool2, buttonTool22, buttonTool23, buttonTool24, buttonTool25, stateButtonTool21, buttonTool26, buttonTool27, buttonTool28, buttonTool29 });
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
