using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using C1.Win.C1FlexGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using C1.Win.C1Chart;
using C1.Win.C1Input;
using C1.C1Excel;

namespace MODBUS_config
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        //---------------------------------------------------------------
        private void InitializeUniversalTabs()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Записать заводские установки параметров", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Проверить на совпадение копию калибровочных коэффициентов", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Восстановить заводские калибровочные коэффициенты", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("StartAppearance", 7396626);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("StopAppearance", 7410485);
            this.SN4019Edit.ErrorInfo.ErrorMessageCaption = "Внимание!";
            this.SN4019Edit.ErrorInfo.ShowErrorMessage = false;
            this.SN4019Edit.ErrorInfo.ValueOnError = ((object)(255));
            this.SN4019Edit.Location = new System.Drawing.Point(144, 48);
            this.SN4019Edit.MaxLength = 3;
            this.SN4019Edit.Name = "SN4019Edit";
            this.SN4019Edit.Size = new System.Drawing.Size(152, 20);
            this.SN4019Edit.TabIndex = 68;
            this.SN4019Edit.Tag = null;
            this.SN4019Edit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // OTK4019Write
            // 
            this.OTK4019Write.Location = new System.Drawing.Point(16, 80);
            this.OTK4019Write.Name = "OTK4019Write";
            this.OTK4019Write.Size = new System.Drawing.Size(120, 23);
            this.OTK4019Write.TabIndex = 47;
            this.OTK4019Write.Text = "Записать";
            this.OTK4019Write.Click += new System.EventHandler(this.OTK4019Write_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(112, 16);
            this.label15.TabIndex = 46;
            this.label15.Text = "Серийный номер";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 16);
            this.label14.TabIndex = 42;
            this.label14.Text = "Дата выпуска";
            // 
            // Date4019Edit
            // 
            this.Date4019Edit.Location = new System.Drawing.Point(144, 16);
            this.Date4019Edit.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.Date4019Edit.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.Date4019Edit.Name = "Date4019Edit";
            this.Date4019Edit.Size = new System.Drawing.Size(152, 20);
            this.Date4019Edit.TabIndex = 7;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(781, 454);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.Param40XXtab);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(781, 454);
            // 
            // Param40XXtab
            // 
            this.Param40XXtab.Controls.Add(this.tabPage1);
            this.Param40XXtab.Controls.Add(this.tabPage2);
            this.Param40XXtab.Controls.Add(this.tabPage3);
            this.Param40XXtab.Controls.Add(this.tabPage4);
            this.Param40XXtab.Controls.Add(this.tabPage5);
            this.Param40XXtab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Param40XXtab.Location = new System.Drawing.Point(0, 0);
            this.Param40XXtab.Name = "Param40XXtab";
            this.Param40XXtab.SelectedIndex = 0;
            this.Param40XXtab.Size = new System.Drawing.Size(781, 454);
            this.Param40XXtab.TabIndex = 1;
            this.Param40XXtab.SelectedIndexChanged += new System.EventHandler(this.Param40XXtab_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.TEXTWrBtn);
            this.tabPage1.Controls.Add(this.TEXTEdit);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.RESETdev);
            this.tabPage1.Controls.Add(this.BLINKdev);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.VarEdit);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.ModelEdit);
            this.tabPage1.Controls.Add(this.RdIdentifybtn);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.SerialEdit);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.VerHardEdit);
            this.tabPage1.Controls.Add(this.VerSoftEdit);
            this.tabPage1.Controls.Add(this.TypeEdit);
            this.tabPage1.Controls.Add(this.Date);
            this.tabPage1.Controls.Add(this.pictureBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(773, 428);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Идентификация";
            // 
            // TEXTWrBtn
            // 
            this.TEXTWrBtn.Location = new System.Drawing.Point(600, 104);
            this.TEXTWrBtn.Name = "TEXTWrBtn";
            this.TEXTWrBtn.Size = new System.Drawing.Size(160, 23);
            this.TEXTWrBtn.TabIndex = 78;
            this.TEXTWrBtn.Text = "<< Записать";
            this.TEXTWrBtn.Click += new System.EventHandler(this.TEXTWrBtn_Click);
            // 
            // TEXTEdit
            // 
            this.TEXTEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TEXTEdit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.TEXTEdit.Location = new System.Drawing.Point(344, 104);
            this.TEXTEdit.MaxLength = 16;
            this.TEXTEdit.Name = "TEXTEdit";
            this.TEXTEdit.Size = new System.Drawing.Size(248, 21);
            this.TEXTEdit.TabIndex = 77;
            this.TEXTEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.TEXTEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TEXTEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEXTEdit_KeyPress);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(216, 104);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(136, 23);
            this.label40.TabIndex = 76;
            this.label40.Text = "Текст пользователя";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RESETdev
            // 
            this.RESETdev.Location = new System.Drawing.Point(648, 264);
            this.RESETdev.Name = "RESETdev";
            this.RESETdev.Size = new System.Drawing.Size(112, 23);
            this.RESETdev.TabIndex = 75;
            this.RESETdev.Text = "Перезапустить";
            this.RESETdev.Click += new System.EventHandler(this.RESETdev_Click);
            // 
            // BLINKdev
            // 
            this.BLINKdev.Location = new System.Drawing.Point(424, 264);
            this.BLINKdev.Name = "BLINKdev";
            this.BLINKdev.Size = new System.Drawing.Size(112, 23);
            this.BLINKdev.TabIndex = 74;
            this.BLINKdev.Text = "Помигать";
            this.BLINKdev.Click += new System.EventHandler(this.BLINKdev_Click);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(472, 56);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 16);
            this.label38.TabIndex = 73;
            this.label38.Text = "Вариант ( HEX )";
            // 
            // VarEdit
            // 
            this.VarEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.VarEdit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.VarEdit.Location = new System.Drawing.Point(472, 72);
            this.VarEdit.MaxLength = 8;
            this.VarEdit.Name = "VarEdit";
            this.VarEdit.Size = new System.Drawing.Size(118, 21);
            this.VarEdit.TabIndex = 72;
            this.VarEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.VarEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.VarEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HEX_KeyPress);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(344, 56);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 16);
            this.label37.TabIndex = 71;
            this.label37.Text = "Модель ( HEX )";
            // 
            // ModelEdit
            // 
            this.ModelEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ModelEdit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ModelEdit.Location = new System.Drawing.Point(344, 72);
            this.ModelEdit.MaxLength = 8;
            this.ModelEdit.Name = "ModelEdit";
            this.ModelEdit.Size = new System.Drawing.Size(118, 21);
            this.ModelEdit.TabIndex = 70;
            this.ModelEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ModelEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ModelEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HEX_KeyPress);
            // 
            // RdIdentifybtn
            // 
            this.RdIdentifybtn.Location = new System.Drawing.Point(216, 264);
            this.RdIdentifybtn.Name = "RdIdentifybtn";
            this.RdIdentifybtn.Size = new System.Drawing.Size(112, 23);
            this.RdIdentifybtn.TabIndex = 69;
            this.RdIdentifybtn.Text = "Обновить";
            this.RdIdentifybtn.Click += new System.EventHandler(this.RdIdentifybtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.InitDevLbl);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.Protocoltype);
            this.groupBox2.Controls.Add(this.WrExBtn);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.ParityDevCombo);
            this.groupBox2.Controls.Add(this.BoudCombo);
            this.groupBox2.Controls.Add(this.Addressedit);
            this.groupBox2.Location = new System.Drawing.Point(216, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(544, 120);
            this.groupBox2.TabIndex = 68;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Параметры обмена";
            // 
            // InitDevLbl
            // 
            this.InitDevLbl.BackColor = System.Drawing.Color.Red;
            this.InitDevLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InitDevLbl.ForeColor = System.Drawing.Color.White;
            this.InitDevLbl.Location = new System.Drawing.Point(8, 16);
            this.InitDevLbl.Name = "InitDevLbl";
            this.InitDevLbl.Size = new System.Drawing.Size(120, 16);
            this.InitDevLbl.TabIndex = 42;
            this.InitDevLbl.Text = "Включен режим INIT";
            this.InitDevLbl.Visible = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(352, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 16);
            this.label11.TabIndex = 41;
            this.label11.Text = "Тип протокола";
            // 
            // Protocoltype
            // 
            this.Protocoltype.ItemHeight = 13;
            this.Protocoltype.Items.AddRange(new object[] {
            "Modbus RTU",
            "Zalvorio ASCII"});
            this.Protocoltype.Location = new System.Drawing.Point(352, 56);
            this.Protocoltype.Name = "Protocoltype";
            this.Protocoltype.Size = new System.Drawing.Size(121, 21);
            this.Protocoltype.TabIndex = 40;
            this.Protocoltype.Text = "Modbus RTU";
            // 
            // WrExBtn
            // 
            this.WrExBtn.Location = new System.Drawing.Point(8, 88);
            this.WrExBtn.Name = "WrExBtn";
            this.WrExBtn.Size = new System.Drawing.Size(208, 23);
            this.WrExBtn.TabIndex = 39;
            this.WrExBtn.Text = "Записать параметры обмена";
            this.WrExBtn.Click += new System.EventHandler(this.WrExBtn_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(224, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 16);
            this.label10.TabIndex = 38;
            this.label10.Text = "Паритет";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(144, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 16);
            this.label9.TabIndex = 37;
            this.label9.Text = "Адрес";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 16);
            this.label7.TabIndex = 36;
            this.label7.Text = "Скорость обмена";
            // 
            // ParityDevCombo
            // 
            this.ParityDevCombo.ItemHeight = 13;
            this.ParityDevCombo.Items.AddRange(new object[] {
            "нет",
            "нечетный",
            "четный"});
            this.ParityDevCombo.Location = new System.Drawing.Point(224, 56);
            this.ParityDevCombo.Name = "ParityDevCombo";
            this.ParityDevCombo.Size = new System.Drawing.Size(121, 21);
            this.ParityDevCombo.TabIndex = 35;
            // 
            // BoudCombo
            // 
            this.BoudCombo.ItemHeight = 13;
            this.BoudCombo.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.BoudCombo.Location = new System.Drawing.Point(8, 56);
            this.BoudCombo.Name = "BoudCombo";
            this.BoudCombo.Size = new System.Drawing.Size(121, 21);
            this.BoudCombo.TabIndex = 34;
            // 
            // Addressedit
            // 
            this.Addressedit.Location = new System.Drawing.Point(144, 56);
            this.Addressedit.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.Addressedit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Addressedit.Name = "Addressedit";
            this.Addressedit.Size = new System.Drawing.Size(72, 20);
            this.Addressedit.TabIndex = 32;
            this.Addressedit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(344, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 67;
            this.label8.Text = "Серийный номер";
            // 
            // SerialEdit
            // 
            this.SerialEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SerialEdit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.SerialEdit.Location = new System.Drawing.Point(344, 24);
            this.SerialEdit.MaxLength = 10;
            this.SerialEdit.Name = "SerialEdit";
            this.SerialEdit.ReadOnly = true;
            this.SerialEdit.Size = new System.Drawing.Size(120, 21);
            this.SerialEdit.TabIndex = 66;
            this.SerialEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.SerialEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(600, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 16);
            this.label6.TabIndex = 65;
            this.label6.Text = "Дата выпуска";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(600, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 16);
            this.label5.TabIndex = 64;
            this.label5.Text = "Версия плат";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(472, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 63;
            this.label4.Text = "Версия ПО";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(216, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 16);
            this.label3.TabIndex = 62;
            this.label3.Text = "Тип";
            // 
            // VerHardEdit
            // 
            this.VerHardEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.VerHardEdit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.VerHardEdit.Location = new System.Drawing.Point(600, 24);
            this.VerHardEdit.MaxLength = 10;
            this.VerHardEdit.Name = "VerHardEdit";
            this.VerHardEdit.ReadOnly = true;
            this.VerHardEdit.Size = new System.Drawing.Size(160, 21);
            this.VerHardEdit.TabIndex = 61;
            this.VerHardEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.VerHardEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // VerSoftEdit
            // 
            this.VerSoftEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.VerSoftEdit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.VerSoftEdit.Location = new System.Drawing.Point(472, 24);
            this.VerSoftEdit.MaxLength = 10;
            this.VerSoftEdit.Name = "VerSoftEdit";
            this.VerSoftEdit.ReadOnly = true;
            this.VerSoftEdit.Size = new System.Drawing.Size(118, 21);
            this.VerSoftEdit.TabIndex = 60;
            this.VerSoftEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.VerSoftEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TypeEdit
            // 
            this.TypeEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TypeEdit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.TypeEdit.Location = new System.Drawing.Point(216, 24);
            this.TypeEdit.MaxLength = 10;
            this.TypeEdit.Name = "TypeEdit";
            this.TypeEdit.ReadOnly = true;
            this.TypeEdit.Size = new System.Drawing.Size(118, 21);
            this.TypeEdit.TabIndex = 59;
            this.TypeEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.TypeEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // Date
            // 
            this.Date.Enabled = false;
            this.Date.Location = new System.Drawing.Point(600, 72);
            this.Date.Name = "Date";
            this.Date.Size = new System.Drawing.Size(160, 20);
            this.Date.TabIndex = 58;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(8, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(192, 280);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 7;
            this.pictureBox.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.WrParamBtn);
            this.tabPage2.Controls.Add(this.CalTextEdit);
            this.tabPage2.Controls.Add(this.DEFAULT_SETbtn);
            this.tabPage2.Controls.Add(this.VERIFY_CLBbtn);
            this.tabPage2.Controls.Add(this.RESTORE_CLBbtn);
            this.tabPage2.Controls.Add(this.OprPeriodDev);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.ReFreshGridBtn);
            this.tabPage2.Controls.Add(this.ExchangeDevBtn);
            this.tabPage2.Controls.Add(this.TreeXXPnl);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(773, 428);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Параметры каналов";
            this.tabPage2.Visible = false;
            // 
            // WrParamBtn
            // 
            this.WrParamBtn.Location = new System.Drawing.Point(152, 8);
            this.WrParamBtn.Name = "WrParamBtn";
            this.WrParamBtn.Size = new System.Drawing.Size(120, 24);
            this.WrParamBtn.TabIndex = 82;
            this.WrParamBtn.Text = "Записать в прибор";
            this.WrParamBtn.Click += new System.EventHandler(this.WrParamBtn_Click);
            // 
            // CalTextEdit
            // 
            this.CalTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CalTextEdit.Location = new System.Drawing.Point(432, 392);
            this.CalTextEdit.Name = "CalTextEdit";
            this.CalTextEdit.ReadOnly = true;
            this.CalTextEdit.Size = new System.Drawing.Size(336, 20);
            this.CalTextEdit.TabIndex = 81;
            this.CalTextEdit.Text = "";
            // 
            // DEFAULT_SETbtn
            // 
            this.DEFAULT_SETbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DEFAULT_SETbtn.Location = new System.Drawing.Point(304, 392);
            this.DEFAULT_SETbtn.Name = "DEFAULT_SETbtn";
            this.DEFAULT_SETbtn.Size = new System.Drawing.Size(120, 23);
            this.DEFAULT_SETbtn.TabIndex = 80;
            this.DEFAULT_SETbtn.Text = "DEFAULT_SET";
            ultraToolTipInfo9.ToolTipText = "Записать заводские установки параметров";
            this.ultraToolTipManager1.SetUltraToolTip(this.DEFAULT_SETbtn, ultraToolTipInfo9);
            this.DEFAULT_SETbtn.Click += new System.EventHandler(this.DEFAULT_SETbtn_Click);
            // 
            // VERIFY_CLBbtn
            // 
            this.VERIFY_CLBbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.VERIFY_CLBbtn.Location = new System.Drawing.Point(152, 392);
            this.VERIFY_CLBbtn.Name = "VERIFY_CLBbtn";
            this.VERIFY_CLBbtn.Size = new System.Drawing.Size(120, 23);
            this.VERIFY_CLBbtn.TabIndex = 79;
            this.VERIFY_CLBbtn.Text = "VERIFY_CLB";
            ultraToolTipInfo10.ToolTipText = "Проверить на совпадение копию калибровочных коэффициентов";
            this.ultraToolTipManager1.SetUltraToolTip(this.VERIFY_CLBbtn, ultraToolTipInfo10);
            this.VERIFY_CLBbtn.Click += new System.EventHandler(this.VERIFY_CLBbtn_Click);
            // 
            // RESTORE_CLBbtn
            // 
            this.RESTORE_CLBbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RESTORE_CLBbtn.Location = new System.Drawing.Point(8, 392);
            this.RESTORE_CLBbtn.Name = "RESTORE_CLBbtn";
            this.RESTORE_CLBbtn.Size = new System.Drawing.Size(120, 23);
            this.RESTORE_CLBbtn.TabIndex = 78;
            this.RESTORE_CLBbtn.Text = "RESTORE_CLB";
            ultraToolTipInfo11.ToolTipText = "Восстановить заводские калибровочные коэффициенты";
            this.ultraToolTipManager1.SetUltraToolTip(this.RESTORE_CLBbtn, ultraToolTipInfo11);
            this.RESTORE_CLBbtn.Click += new System.EventHandler(this.RESTORE_CLBbtn_Click);
            // 
            // OprPeriodDev
            // 
            this.OprPeriodDev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OprPeriodDev.DataType = typeof(double);
            this.OprPeriodDev.ErrorInfo.ErrorMessage = "Выход значения за границы диапазона.";
            this.OprPeriodDev.ErrorInfo.ErrorMessageCaption = "Внимание!";
            this.OprPeriodDev.Location = new System.Drawing.Point(536, 8);
            this.OprPeriodDev.MaxLength = 8;
            this.OprPeriodDev.Name = "OprPeriodDev";
            this.OprPeriodDev.Size = new System.Drawing.Size(80, 20);
            this.OprPeriodDev.TabIndex = 77;
            this.OprPeriodDev.Tag = null;
            this.OprPeriodDev.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.Location = new System.Drawing.Point(616, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 23);
            this.label29.TabIndex = 76;
            this.label29.Text = "сек.";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.Location = new System.Drawing.Point(440, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(88, 23);
            this.label30.TabIndex = 75;
            this.label30.Text = "Период опроса";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReFreshGridBtn
            // 
            this.ReFreshGridBtn.Location = new System.Drawing.Point(8, 8);
            this.ReFreshGridBtn.Name = "ReFreshGridBtn";
            this.ReFreshGridBtn.Size = new System.Drawing.Size(120, 24);
            this.ReFreshGridBtn.TabIndex = 52;
            this.ReFreshGridBtn.Text = "Обновить таблицу";
            this.ReFreshGridBtn.Click += new System.EventHandler(this.ReFreshGridBtn_Click);
            // 
            // ExchangeDevBtn
            // 
            this.ExchangeDevBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.ExchangeDevBtn.Appearance = appearance9;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.ExchangeDevBtn.Appearances.Add(appearance10);
            this.ExchangeDevBtn.Appearances.Add(appearance11);
            this.ExchangeDevBtn.Location = new System.Drawing.Point(648, 8);
            this.ExchangeDevBtn.Name = "ExchangeDevBtn";
            this.ExchangeDevBtn.Size = new System.Drawing.Size(120, 24);
            this.ExchangeDevBtn.TabIndex = 48;
            this.ExchangeDevBtn.Text = "Обмен";
            this.ExchangeDevBtn.Click += new System.EventHandler(this.ExchangeDevBtn_Click);
            // 
            // TreeXXPnl
            // 
            this.TreeXXPnl.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.TreeXXPnl.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.TreeXXPnl.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.TreeXXPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeXXPnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TreeXXPnl.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.TreeXXPnl.ColumnInfo = "10,1,0,10,0,85,Columns:0{Width:274;AllowSorting:False;AllowDragging:False;AllowEdi" +
    "ting:False;}\t1{Width:52;Style:\"TextAlign:GeneralCenter;ImageAlign:CenterCenter;" +
    "\";StyleFixed:\"ImageAlign:CenterCenter;\";}\t2{Width:60;}\t3{Width:60;}\t4{Width:60;" +
    "}\t5{Width:60;}\t6{Width:60;}\t7{Width:60;}\t8{Width:60;}\t9{Width:60;}\t";
            this.TreeXXPnl.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.TreeXXPnl.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
            this.TreeXXPnl.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.TreeXXPnl.Location = new System.Drawing.Point(8, 40);
            this.TreeXXPnl.Name = "TreeXXPnl";
            this.TreeXXPnl.Rows.Count = 10;
            this.TreeXXPnl.Rows.DefaultSize = 17;
            this.TreeXXPnl.Rows.MinSize = 18;
            this.TreeXXPnl.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.TreeXXPnl.ShowCellLabels = true;
            this.TreeXXPnl.ShowSort = false;
            this.TreeXXPnl.Size = new System.Drawing.Size(760, 344);
            this.TreeXXPnl.StyleInfo = "Normal{Font:Microsoft Sans Serif, 8.25pt;BackColor:WhiteSmoke;Border:Inset,1,Bla" +
    "ck,Both;}\tAlternate{}\tFixed{BackColor:Gainsboro;ForeColor:ControlText;TextAlign:" +
    "CenterCenter;ImageAlign:CenterCenter;Border:Flat,1,Teal,Both;BackgroundImageLay" +
    "out:TileStretch;}\tHighlight{BackColor:Gainsboro;ForeColor:ControlText;Backgroun" +
    "dImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAw" +
    "MC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVT" +
    "eXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAA" +
    "AA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJN" +
    "AAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQ" +
    "RERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D" +
    "1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;Bac" +
    "kgroundImageLayout:TileStretch;}\tFocus{BackColor:Moccasin;BackgroundImage:AAEAAAD//" +
    "///AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW" +
    "5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5C" +
    "aXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAg" +
    "AAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAA" +
    "dTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3" +
    "mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s" +
    "5a/A5n6qAAAAAElFTkSuQmCCCw==;}\tEditor{}\tSearch{BackColor:Highlight;Fo" +
    "reColor:HighlightText;}\tFrozen{BackColor:Beige;}\tNewRow{}\tEmptyArea{BackColor:Gain" +
    "sboro;Border:Flat,1,ControlDarkDark,Both;}\tSelectedColumnHeader{Font:Microsoft Sa" +
    "ns Serif, 8.25pt, style=Bold;BackColor:Gainsboro;Border:None,1,Black,Both;Backgro" +
    "undImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAw" +
    "MC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVT" +
    "eXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA4AEAAAKJUE5HDQoaCgAA" +
    "AA1JSERSAAAADwAAABEIAgAAAI1oYfYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJN" +
    "AAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAABXklEQVQ4T5WPS3KCQBCGWzAXy5Xi" +
    "aVQcLIzga1ioQIXCCDFuJMImVs5iieafaRU3WeSrpuefnn7RaL20iKhhNC7nS/PJOB5PpmlWVWWYRtM0" +
    "TtUZrzXff3A4HH5uQPOVdvnua79n2xcFjHWe5zpQlGUJAcqyoCRJ3jUQWfYBS7MUHmT62Gw2n2C7zbL0" +
    "mo1ULmPxqFer1Xq9juMYwWs2+iGVPR6VTlPkoT168xDU0Hw+D4NwqQlDJYIogohuHkJpfG8R4RkF4LGA" +
    "NcNlQRQswgV1u13LsoQQ8Izo46boawYaFoRnLmBhi15dJkS73eZGPdvuWB2aTKfSl/CwmYY1mEzUichV" +
    "S0me6zmDwavG84Yw1pjrOA4WgIdGb2jV+94VbTAHpoSUekCNlDPSLRWjG6o/h3TQdV146KE3VJvUjD1e" +
    "A9lIQhyrg7FihCnEo+/L8BrA933+P9ZYQ2U//4df/UXyyRaq1LYAAAAASUVORK5CYIIL;}" +
    "\tSelectedRowHeader{BackColor:Gainsboro;TextAlign:GeneralCenter;BackgroundImage:AAE" +
    "AAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdW" +
    "x0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJh" +
    "d2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAABQEAAAKJUE5HDQoaCgAAAA1JSERSAAAAEA" +
    "AAAB4IAgAAAKqbCUYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoA" +
    "AACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAg0lEQVQ4T52URw6AIBQF9bIcg8Niiw1BcG1JnvuByVsyyW" +
    "+hNcY0RdwlWGub9/2JkZAxEi6MhISR4DG1Aq4o1faAh3TVjhXvLdf2UDwlfHunSooxwEgIGAkH5r+l3XsW" +
    "CTtGwrqtMBIWjIQZI2HCSBjGEUZCj5HQOQcjwWE+4f2Mi3gAobPbROXYuh8AAAAASUVORK5CYIIL;Backgro" +
    "undImageLayout:TileStretch;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{" +
    "BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;Fo" +
    "reColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{B" +
    "ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;For" +
    "eColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\tValueRoStyle" +
    "{Display:TextOnly;BackColor:NavajoWhite;TextAlign:LeftCenter;TextEffect:Flat;}\tTemp" +
    "CompStyle{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Bisque;TextAlign:" +
    "CenterCenter;}\tCaptionStyle{Font:Microsoft Sans Serif, 11pt, style=Bold;BackColor:" +
    "DarkGray;ForeColor:MediumBlue;TextAlign:CenterCenter;TextEffect:Flat;Border:None,1," +
    "Black,Both;}\t";
            this.TreeXXPnl.TabIndex = 31;
            this.TreeXXPnl.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.TreeXXPnl.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreeXXPnl_AfterEdit);
            this.TreeXXPnl.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreeXXPnl_BeforeEdit);
            this.TreeXXPnl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TreeXXPnl_KeyPress);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(773, 428);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "График";
            this.tabPage3.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uniChart);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 104);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(773, 324);
            this.panel4.TabIndex = 5;
            // 
            // uniChart
            // 
            this.uniChart.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uniChart.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.uniChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uniChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uniChart.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.uniChart.Interaction.Enabled = true;
            this.uniChart.Location = new System.Drawing.Point(0, 0);
            this.uniChart.Name = "uniChart";
            this.uniChart.PropBag = "<?xml version=\"1.0\"?><Chart2DPropBag Version=\"1.0.20062.16128\"><StyleCollection><NamedStyle Name=\"Style5\" ParentName=\"LabelStyleDefault\" StyleData=\"GradientStyle=None;Opaque=True;Rotation=Rotate0;ForeColor=DarkBlue;Border=Solid,Maroon,1;HatchStyle=None;Wrap=False;BackColor2=Transparent;BackColor=LightCoral;Rounding=10 10 10 10;\" /><NamedStyle Name=\"Area.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;AlignVert=Top;\" /><NamedStyle Name=\"Control\" ParentName=\"Control.default\" StyleData=\"Font=Microsoft Sans Serif, 8.25pt;GradientStyle=Horizontal;ForeColor=ActiveCaption;Border=Solid,ControlDark,1;HatchStyle=None;Opaque=True;BackColor2=ControlDark;BackColor=ControlLight;\" /><NamedStyle Name=\"AxisY2\" ParentName=\"Area\" StyleData=\"Rotation=Rotate90;AlignHorz=Far;AlignVert=Center;\" /><NamedStyle Name=\"Footer\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /><NamedStyle Name=\"Header\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /><NamedStyle Name=\"Legend\" ParentName=\"Legend.default\" StyleData=\"ForeColor=Black;AlignHorz=Center;BackColor=Transparent;AlignVert=Top;GradientStyle=None;\" /><NamedStyle Name=\"Area\" ParentName=\"Area.default\" StyleData=\"Rotation=Rotate0;Border=None,ControlDark,1;BackColor2=CornflowerBlue;BackColor=Transparent;GradientStyle=None;\" /><NamedStyle Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\" StyleData=\"Opaque=True;\" /><NamedStyle Name=\"LabelStyleDefault.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;BackColor=Transparent;\" /><NamedStyle Name=\"PlotArea\" ParentName=\"Area\" StyleData=\"GradientStyle=None;Border=None,ActiveBorder,1;ForeColor=ActiveBorder;BackColor2=Control;BackColor=White;Opaque=True;HatchStyle=None;\" /><NamedStyle Name=\"Control.default\" ParentName=\"\" StyleData=\"ForeColor=ControlText;Border=None,Transparent,1;BackColor=Control;\" /><NamedStyle Name=\"Legend.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;Wrap=False;AlignVert=Top;\" /><NamedStyle Name=\"AxisY\" ParentName=\"Area\" StyleData=\"ForeColor=Black;AlignHorz=Near;Rotation=Rotate270;Font=Microsoft Sans Serif, 8.25pt;AlignVert=Center;\" /><NamedStyle Name=\"AxisX\" ParentName=\"Area\" StyleData=\"ForeColor=Black;AlignHorz=Center;Rotation=Rotate0;Font=Microsoft Sans Serif, 8.25pt;AlignVert=Bottom;\" /></StyleCollection><ChartGroupsCollection><ChartGroup Name=\"Group1\" Polar=\"Degrees=False,PiRatioAnnotations=False,Start=0\" Radar=\"Degrees=False,Filled=False,Start=0\" Use3D=\"False\"><DataSerializer Hole=\"-11111\" DefaultSet=\"True\"><DataSeriesCollection><DataSeriesSerializer FitType=\"Beziers\"><LineStyle Thickness=\"2\" Color=\"LightPink\" /><SymbolStyle Color=\"LightPink\" OutlineColor=\"DeepPink\" Shape=\"None\" /><SeriesLabel>figna</SeriesLabel><X>20000;10000;40000;60000;50000</X><Y>20;22;19;24;25</Y><DataTypes>Single;Single;Double;Double;Double</DataTypes></DataSeriesSerializer><DataSeriesSerializer><LineStyle Color=\"LightBlue\" /><SymbolStyle Color=\"LightBlue\" OutlineColor=\"DarkBlue\" Shape=\"Dot\" /><SeriesLabel>series 1</SeriesLabel><X>10000;20000;30000;40000;50000</X><Y>8;12;10;12;15</Y><DataTypes>Single;Single;Double;Double;Double</DataTypes></DataSeriesSerializer><DataSeriesSerializer><LineStyle Color=\"LightGreen\" /><SymbolStyle Color=\"LightGreen\" OutlineColor=\"DarkGreen\" Shape=\"DiagCross\" /><SeriesLabel>series 2</SeriesLabel><X>10000;15000;20000;25000;30000;35000;40000;45000;50000;55000;60000;65000;67000;68000;70000</X><Y>15;20;17;13;8;2;12;23;-11111;14;18;20;16;11;15</Y><DataTypes>Single;Single;Double;Double;Double</DataTypes></DataSeriesSerializer><DataSeriesSerializer><LineStyle Color=\"Orchid\" /><SymbolStyle Color=\"Orchid\" OutlineColor=\"DarkOrchid\" Shape=\"Diamond\" /><SeriesLabel>series 3</SeriesLabel><X>10000;20000;30000;40000;50000</X><Y>16;19;15;22;18</Y><DataTypes>Single;Single;Double;Double;Double</DataTypes></DataSeriesSerializer></DataSeriesCollection><PointStylesList><PointStyle><FillStyle /><SeriesIndex>-1</SeriesIndex><PointIndex>1</PointIndex><SymbolStyle Size=\"12\" OutlineWidth=\"2\" Color=\"CornflowerBlue\" OutlineColor=\"MediumBlue\" Shape=\"Dot\" /><LineStyle Color=\"ControlText\" /></PointStyle></PointStylesList></DataSerializer></ChartGroup><ChartGroup Name=\"Group2\" Use3D=\"False\"><DataSerializer Hole=\"-11111\"><PointStylesList><PointStyle><FillStyle /><SymbolStyle Size=\"10\" Color=\"RosyBrown\" OutlineColor=\"Red\" Shape=\"Diamond\" /><LineStyle Thickness=\"2\" Color=\"RoyalBlue\" /><Offset>3</Offset><Label>ser</Label></PointStyle></PointStylesList></DataSerializer></ChartGroup></ChartGroupsCollection><Header Compass=\"North\" Visible=\"False\" /><Footer Compass=\"South\" Visible=\"False\" /><Legend Compass=\"East\" Visible=\"True\" /><ChartArea Depth=\"15\" Rotation=\"10\" Elevation=\"12\" /><Axes><Axis Max=\"70000\" Min=\"10000\" AnnoFormat=\"DateGeneral\" UnitMajor=\"18250\" UnitMinor=\"9125\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" AnnoMethod=\"Mixed\" _onTop=\"-1\" Compass=\"South\"><SB Size=\"11\" Appearance=\"XP\" Step=\"0.01\" Min=\"10000\" Max=\"70000\"><ScaleMenuItems><ScaleMenuItem Scale=\"1\" Text=\"1:1\" /><ScaleMenuItem Scale=\"0.5\" Text=\"1:2\" /><ScaleMenuItem Scale=\"0.25\" Text=\"1:4\" /><ScaleMenuItem Scale=\"0.125\" Text=\"1:8\" /><ScaleMenuItem Scale=\"0.0625\" Text=\"1:16\" /></ScaleMenuItems></SB><GridMajor Visible=\"True\" Spacing=\"18250\" Thickness=\"2\"><Pattern>Solid</Pattern></GridMajor><GridMinor Visible=\"True\" Spacing=\"9125\" /></Axis><Axis Max=\"26\" Min=\"2\" UnitMajor=\"2\" UnitMinor=\"1\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" TickMajor=\"Cross\" _onTop=\"-1\" Compass=\"West\"><SB Size=\"10\" Appearance=\"XP\" Min=\"5\" Max=\"25\" /><GridMajor Visible=\"True\" Spacing=\"2\" Thickness=\"2\"><Pattern>Solid</Pattern></GridMajor><GridMinor Visible=\"True\" Spacing=\"1\" /><ValueLabels><ValueLabel Appearance=\"ArrowMarker\" Moveable=\"True\" GridLine=\"True\" BackColor=\"Red\" Color=\"Red\" /><ValueLabel Appearance=\"ArrowMarker\" Moveable=\"True\" GridLine=\"True\" BackColor=\"Red\" Color=\"Red\" /></ValueLabels></Axis><Axis Max=\"25\" Min=\"22\" UnitMajor=\"1\" UnitMinor=\"0.5\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"East\" Visible=\"False\" /></Axes><AlarmZones><AlarmZone BackColor=\"DarkOrange\" ForeColor=\"DarkOrange\" Visible=\"True\" NearExtent=\"10000\" FarExtent=\"70000\" LowerExtent=\"15\" UpperExtent=\"100\" Shape=\"Polygon\"><PolygonInfo PolygonSource=\"DataSeries\" SeriesIndex=\"2\" /><Name>zone0</Name></AlarmZone></AlarmZones><LabelsCollection><Label AttachMethod=\"Coordinate\" Connected=\"False\" Offset=\"0\" Compass=\"SouthEast\" StyleName=\"Style5\" Name=\"CursorPosLabel\" Visible=\"True\"><AttachMethodData>GroupIndex=-1,PointIndex=-1,SeriesIndex=-1,X=-1,Y=-1</AttachMethodData><Text>Курсор: </Text><TooltipText /></Label></LabelsCollection></Chart2DPropBag>";
            this.uniChart.Size = new System.Drawing.Size(773, 324);
            this.uniChart.TabIndex = 3;
            this.uniChart.ToolTip.Enabled = true;
            this.uniChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SuperChart_MouseMove);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.GraphGrid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
        }
    }
}
