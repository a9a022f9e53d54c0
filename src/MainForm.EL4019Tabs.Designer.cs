#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;
using System.IO.Ports;
using Infragistics.Win.UltraWinStatusBar;
using C1.Win.C1FlexGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using C1.Win.C1Input;
using C1.C1Excel;

#endregion

namespace MODBUS_config
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeEL4019Tabs()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Записать заводские установки параметров", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Проверить на совпадение копию калибровочных коэффициентов", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Восстановить заводские калибровочные коэффициенты", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Провести калибровку R опоры компенсаторов", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Провести калибровку диапазона на выбранном канале", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Провести калибровку смещения на выбранном канале", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("StartAppearance", 7396626);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("StopAppearance", 7410485);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Инициализировать все параметры", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Создать резервную копию калибровочных коэффициентов", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 7;
            pictureBox1.TabStop = false;
            ValuesTab.Controls.Add(this.OprPeriod);
            ValuesTab.Controls.Add(this.label42);
            ValuesTab.Controls.Add(this.label41);
            ValuesTab.Controls.Add(this.CalText);
            ValuesTab.Controls.Add(this.DEFAULT_SET);
            ValuesTab.Controls.Add(this.VERIFY_CLB);
            ValuesTab.Controls.Add(this.RESTORE_CLB);
            ValuesTab.Controls.Add(this.LATCH);
            ValuesTab.Controls.Add(this.ReFresh4019GridBtn);
            ValuesTab.Controls.Add(this.CalibGroup);
            ValuesTab.Controls.Add(this.ExchangeBtn);
            ValuesTab.Controls.Add(this.WrModeCheckBox);
            ValuesTab.Controls.Add(this.TreePnl);
            ValuesTab.Location = new System.Drawing.Point(4, 22);
            ValuesTab.Name = "ValuesTab";
            ValuesTab.Size = new System.Drawing.Size(773, 428);
            ValuesTab.TabIndex = 0;
            ValuesTab.Text = "Параметры каналов";
            this.OprPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OprPeriod.DataType = typeof(double);
            this.OprPeriod.ErrorInfo.ErrorMessage = "Выход значения за границы диапазона.";
            this.OprPeriod.ErrorInfo.ErrorMessageCaption = "Внимание!";
            this.OprPeriod.Location = new System.Drawing.Point(536, 8);
            this.OprPeriod.MaxLength = 8;
            this.OprPeriod.Name = "OprPeriod";
            this.OprPeriod.Size = new System.Drawing.Size(80, 20);
            this.OprPeriod.TabIndex = 74;
            this.OprPeriod.Tag = null;
            this.OprPeriod.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label42
            // 
            this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label42.Location = new System.Drawing.Point(616, 8);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(32, 23);
            this.label42.TabIndex = 73;
            this.label42.Text = "сек.";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label41.Location = new System.Drawing.Point(440, 8);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(88, 23);
            this.label41.TabIndex = 72;
            this.label41.Text = "Период опроса";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CalText
            // 
            this.CalText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CalText.Location = new System.Drawing.Point(432, 296);
            this.CalText.Name = "CalText";
            this.CalText.Size = new System.Drawing.Size(320, 20);
            this.CalText.TabIndex = 57;
            this.CalText.Text = "";
            // 
            // DEFAULT_SET
            // 
            this.DEFAULT_SET.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DEFAULT_SET.Location = new System.Drawing.Point(304, 296);
            this.DEFAULT_SET.Name = "DEFAULT_SET";
            this.DEFAULT_SET.Size = new System.Drawing.Size(120, 23);
            this.DEFAULT_SET.TabIndex = 56;
            this.DEFAULT_SET.Text = "DEFAULT_SET";
            ultraToolTipInfo1.ToolTipText = "Записать заводские установки параметров";
            this.ultraToolTipManager1.SetUltraToolTip(this.DEFAULT_SET, ultraToolTipInfo1);
            this.DEFAULT_SET.Click += new System.EventHandler(this.DEFAULT_SET_Click);
            // 
            // VERIFY_CLB
            // 
            this.VERIFY_CLB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.VERIFY_CLB.Location = new System.Drawing.Point(152, 296);
            this.VERIFY_CLB.Name = "VERIFY_CLB";
            this.VERIFY_CLB.Size = new System.Drawing.Size(120, 23);
            this.VERIFY_CLB.TabIndex = 55;
            this.VERIFY_CLB.Text = "VERIFY_CLB";
            ultraToolTipInfo2.ToolTipText = "Проверить на совпадение копию калибровочных коэффициентов";
            this.ultraToolTipManager1.SetUltraToolTip(this.VERIFY_CLB, ultraToolTipInfo2);
            this.VERIFY_CLB.Click += new System.EventHandler(this.VERIFY_CLB_Click);
            // 
            // RESTORE_CLB
            // 
            this.RESTORE_CLB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RESTORE_CLB.Location = new System.Drawing.Point(8, 296);
            this.RESTORE_CLB.Name = "RESTORE_CLB";
            this.RESTORE_CLB.Size = new System.Drawing.Size(120, 23);
            this.RESTORE_CLB.TabIndex = 54;
            this.RESTORE_CLB.Text = "RESTORE_CLB";
            ultraToolTipInfo3.ToolTipText = "Восстановить заводские калибровочные коэффициенты";
            this.ultraToolTipManager1.SetUltraToolTip(this.RESTORE_CLB, ultraToolTipInfo3);
            this.RESTORE_CLB.Click += new System.EventHandler(this.RESTORE_CLB_Click);
            // 
            // LATCH
            // 
            this.LATCH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LATCH.Location = new System.Drawing.Point(152, 8);
            this.LATCH.Name = "LATCH";
            this.LATCH.Size = new System.Drawing.Size(152, 23);
            this.LATCH.TabIndex = 53;
            this.LATCH.Text = "Защелкнуть данные";
            this.LATCH.Click += new System.EventHandler(this.LATCH_Click);
            // 
            // ReFresh4019GridBtn
            // 
            this.ReFresh4019GridBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReFresh4019GridBtn.Location = new System.Drawing.Point(312, 8);
            this.ReFresh4019GridBtn.Name = "ReFresh4019GridBtn";
            this.ReFresh4019GridBtn.Size = new System.Drawing.Size(120, 24);
            this.ReFresh4019GridBtn.TabIndex = 52;
            this.ReFresh4019GridBtn.Text = "Обновить";
            this.ReFresh4019GridBtn.Click += new System.EventHandler(this.ReFresh4019GridBtn_Click);
            // 
            // CalibGroup
            // 
            this.CalibGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CalibGroup.Controls.Add(this.label13);
            this.CalibGroup.Controls.Add(this.label12);
            this.CalibGroup.Controls.Add(this.ClbRCompText);
            this.CalibGroup.Controls.Add(this.ClbSpanText);
            this.CalibGroup.Controls.Add(this.ClbOffsetText);
            this.CalibGroup.Controls.Add(this.ClbRCompBtn);
            this.CalibGroup.Controls.Add(this.ClbSpanBtn);
            this.CalibGroup.Controls.Add(this.ClbOffsetBtn);
            this.CalibGroup.Controls.Add(this.NambAverage);
            this.CalibGroup.Controls.Add(this.ChannelBox);
            this.CalibGroup.Location = new System.Drawing.Point(8, 328);
            this.CalibGroup.Name = "CalibGroup";
            this.CalibGroup.Size = new System.Drawing.Size(760, 96);
            this.CalibGroup.TabIndex = 49;
            this.CalibGroup.TabStop = false;
            this.CalibGroup.Text = "Калибровки";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(232, 23);
            this.label13.TabIndex = 56;
            this.label13.Text = "Количество усреднений при калибровке";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(112, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 24);
            this.label12.TabIndex = 55;
            this.label12.Text = "Калибруемый канал";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClbRCompText
            // 
            this.ClbRCompText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClbRCompText.Location = new System.Drawing.Point(424, 67);
            this.ClbRCompText.Name = "ClbRCompText";
            this.ClbRCompText.Size = new System.Drawing.Size(320, 20);
            this.ClbRCompText.TabIndex = 54;
            this.ClbRCompText.Text = "";
            // 
            // ClbSpanText
            // 
            this.ClbSpanText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClbSpanText.Location = new System.Drawing.Point(424, 43);
            this.ClbSpanText.Name = "ClbSpanText";
            this.ClbSpanText.Size = new System.Drawing.Size(320, 20);
            this.ClbSpanText.TabIndex = 53;
            this.ClbSpanText.Text = "";
            // 
            // ClbOffsetText
            // 
            this.ClbOffsetText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClbOffsetText.Location = new System.Drawing.Point(424, 19);
            this.ClbOffsetText.Name = "ClbOffsetText";
            this.ClbOffsetText.Size = new System.Drawing.Size(320, 20);
            this.ClbOffsetText.TabIndex = 52;
            this.ClbOffsetText.Text = "";
            // 
            // ClbRCompBtn
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.ClbRCompBtn.Appearance = appearance1;
            this.ClbRCompBtn.Location = new System.Drawing.Point(296, 64);
            this.ClbRCompBtn.Name = "ClbRCompBtn";
            this.ClbRCompBtn.Size = new System.Drawing.Size(120, 24);
            this.ClbRCompBtn.TabIndex = 51;
            this.ClbRCompBtn.Text = "ClbRComp";
            ultraToolTipInfo4.ToolTipText = "Провести калибровку R опоры компенсаторов";
            this.ultraToolTipManager1.SetUltraToolTip(this.ClbRCompBtn, ultraToolTipInfo4);
            this.ClbRCompBtn.Click += new System.EventHandler(this.ClbRCompBtn_Click);
            // 
            // ClbSpanBtn
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.ClbSpanBtn.Appearance = appearance2;
            this.ClbSpanBtn.Location = new System.Drawing.Point(296, 40);
            this.ClbSpanBtn.Name = "ClbSpanBtn";
            this.ClbSpanBtn.Size = new System.Drawing.Size(120, 24);
            this.ClbSpanBtn.TabIndex = 50;
            this.ClbSpanBtn.Text = "ClbSpan";
            ultraToolTipInfo5.ToolTipText = "Провести калибровку диапазона на выбранном канале";
            this.ultraToolTipManager1.SetUltraToolTip(this.ClbSpanBtn, ultraToolTipInfo5);
            this.ClbSpanBtn.Click += new System.EventHandler(this.ClbSpanBtn_Click);
            // 
            // ClbOffsetBtn
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.ClbOffsetBtn.Appearance = appearance3;
            this.ClbOffsetBtn.Location = new System.Drawing.Point(296, 16);
            this.ClbOffsetBtn.Name = "ClbOffsetBtn";
            this.ClbOffsetBtn.Size = new System.Drawing.Size(120, 24);
            this.ClbOffsetBtn.TabIndex = 49;
            this.ClbOffsetBtn.Text = "ClbOffset";
            ultraToolTipInfo6.ToolTipText = "Провести калибровку смещения на выбранном канале";
            this.ultraToolTipManager1.SetUltraToolTip(this.ClbOffsetBtn, ultraToolTipInfo6);
            this.ClbOffsetBtn.Click += new System.EventHandler(this.ClbOffsetBtn_Click);
            // 
            // NambAverage
            // 
            this.NambAverage.Location = new System.Drawing.Point(240, 64);
            this.NambAverage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NambAverage.Name = "NambAverage";
            this.NambAverage.Size = new System.Drawing.Size(48, 20);
            this.NambAverage.TabIndex = 1;
            this.NambAverage.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NambAverage.ValueChanged += new System.EventHandler(this.NambAverage_ValueChanged);
            // 
            // ChannelBox
            // 
            this.ChannelBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ChannelBox.Location = new System.Drawing.Point(240, 32);
            this.ChannelBox.Name = "ChannelBox";
            this.ChannelBox.Size = new System.Drawing.Size(48, 21);
            this.ChannelBox.TabIndex = 0;
            this.ChannelBox.Text = "1";
            // 
            // ExchangeBtn
            // 
            this.ExchangeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ExchangeBtn.Appearance = appearance4;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.ExchangeBtn.Appearances.Add(appearance5);
            this.ExchangeBtn.Appearances.Add(appearance6);
            this.ExchangeBtn.Location = new System.Drawing.Point(648, 8);
            this.ExchangeBtn.Name = "ExchangeBtn";
            this.ExchangeBtn.Size = new System.Drawing.Size(120, 24);
            this.ExchangeBtn.TabIndex = 48;
            this.ExchangeBtn.Text = "Обмен";
            this.ExchangeBtn.Click += new System.EventHandler(this.ExchangeBtn_Click);
            // 
            // WrModeCheckBox
            // 
            this.WrModeCheckBox.Location = new System.Drawing.Point(8, 8);
            this.WrModeCheckBox.Name = "WrModeCheckBox";
            this.WrModeCheckBox.Size = new System.Drawing.Size(232, 24);
            this.WrModeCheckBox.TabIndex = 32;
            this.WrModeCheckBox.Text = "Записывать параметры по кнопке";
            this.WrModeCheckBox.Visible = false;
            this.WrModeCheckBox.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // TreePnl
            // 
            this.TreePnl.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.TreePnl.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.TreePnl.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.TreePnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TreePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TreePnl.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.TreePnl.ColumnInfo = "10,1,0,80,0,85,Columns:0{Width:274;AllowSorting:False;AllowDragging:False;AllowEditing:False;}\t1{Width:52;Style:\"TextAlign:GeneralCenter;ImageAlign:CenterCenter;\";StyleFixed:\"ImageAlign:CenterCenter;\";}\t2{Width:60;}\t3{Width:60;}\t4{Width:60;}\t5{Width:60;}\t6{Width:60;}\t7{Width:60;}\t8{Width:60;}\t9{Width:60;}\t";
            this.TreePnl.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.TreePnl.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.TreePnl.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.TreePnl.Location = new System.Drawing.Point(8, 40);
            this.TreePnl.Name = "TreePnl";
            this.TreePnl.Rows.Count = 10;
            this.TreePnl.Rows.DefaultSize = 17;
            this.TreePnl.Rows.MinSize = 18;
            this.TreePnl.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.TreePnl.ShowCellLabels = true;
            this.TreePnl.ShowSort = false;
            this.TreePnl.Size = new System.Drawing.Size(760, 248);
            this.TreePnl.StyleInfo = "Normal{Font:Microsoft Sans Serif, 8.25pt;BackColor:WhiteSmoke;Border:Inset,1,Black,Both;}\tAlternate{}\tFixed{BackColor:Gainsboro;ForeColor:ControlText;TextAlign:CenterCenter;ImageAlign:CenterCenter;Border:Flat,1,Teal,Both;BackgroundImageLayout:TileStretch;}\t" +
                "Highlight{BackColor:Gainsboro;ForeColor:ControlText;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;BackgroundImageLayout:TileStretch;}\t" +
                "Focus{BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;}\t" +
                "Editor{}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tNewRow{}\tEmptyArea{BackColor:Gainsboro;Border:Flat,1,ControlDarkDark,Both;}\t" +
                "SelectedColumnHeader{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Gainsboro;Border:None,1,Black,Both;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA4AEAAAKJUE5HDQoaCgAAAA1JSERSAAAADwAAABEIAgAAAI1oYfYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAABXklEQVQ4T5WPS3KCQBCGWzAXy5XiaVQcLIzga1ioQIXCCDFuJMImVs5iieafaRU3WeSrpuefnn7RaL20iKhhNC7nS/PJOB5PpmlWVWWYRtM0TtUZrzXff3A4HH5uQPOVdvnua79n2xcFjHWe5zpQlGUJAcqyoCRJ3jUQWfYBS7MUHmT62Gw2n2C7zbL0mo1ULmPxqFer1Xq9juMYwWs2+iGVPR6VTlPkoT168xDU0Hw+D4NwqQlDJYIogohuHkJpfG8R4RkF4LGANcNlQRQswgV1u13LsoQQ8Izo46boawYaFoRnLmBhi15dJkS73eZGPdvuWB2aTKfSl/CwmYY1mEzUichVS0me6zmDwavG84Yw1pjrOA4WgIdGb2jV+94VbTAHpoSUekCNlDPSLRWjG6o/h3TQdV146KE3VJvUjD1eA9lIQhyrg7FihCnEo+/L8BrA933+P9ZYQ2U//4df/UXyyRaq1LYAAAAASUVORK5CYIIL;}\t" +
                "SelectedRowHeader{BackColor:Gainsboro;TextAlign:GeneralCenter;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAABQEAAAKJUE5HDQoaCgAAAA1JSERSAAAAEAAAAB4IAgAAAKqbCUYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAg0lEQVQ4T52URw6AIBQF9bIcg8Niiw1BcG1JnvuByVsyyW+hNcY0RdwlWGub9/2JkZAxEi6MhISR4DG1Aq4o1faAh3TVjhXvLdf2UDwlfHunSooxwEgIGAkH5r+l3XsWCTtGwrqtMBIWjIQZI2HCSBjGEUZCj5HQOQcjwWE+4f2Mi3gAobPbROXYuh8AAAAASUVORK5CYIIL;BackgroundImageLayout:TileStretch;}\t" +
                "GrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t" +
                "ValueRoStyle{Display:TextOnly;BackColor:NavajoWhite;TextAlign:LeftCenter;TextEffect:Flat;}\tTempCompStyle{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Bisque;TextAlign:CenterCenter;}\tCaptionStyle{Font:Microsoft Sans Serif, 11pt, style=Bold;BackColor:DarkGray;ForeColor:MediumBlue;TextAlign:CenterCenter;TextEffect:Flat;Border:None,1,Black,Both;}\t";
            this.TreePnl.TabIndex = 31;
            this.TreePnl.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.TreePnl.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreePnl_AfterEdit);
            this.TreePnl.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreePnl_BeforeEdit);
            // 
            // GraphTab
            // 
            GraphTab.Controls.Add(this.panel2);
            GraphTab.Controls.Add(this.panel1);
            GraphTab.Location = new System.Drawing.Point(4, 22);
            GraphTab.Name = "GraphTab";
            GraphTab.Size = new System.Drawing.Size(773, 428);
            GraphTab.TabIndex = 2;
            GraphTab.Text = "График";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SuperChart);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(773, 388);
            this.panel2.TabIndex = 5;
            // 
            // SuperChart
            // 
            this.SuperChart.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SuperChart.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.SuperChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SuperChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SuperChart.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.SuperChart.Interaction.Enabled = true;
            this.SuperChart.Location = new System.Drawing.Point(0, 0);
            this.SuperChart.Name = "SuperChart";
            this.SuperChart.PropBag = "<?xml version=\"1.0\"?><Chart2DPropBag Version=\"1.0.20062.16128\"><StyleCollection><" +
                "NamedStyle Name=\"Style5\" ParentName=\"LabelStyleDefault\" StyleData=\"GradientStyle=" +
                "None;Opaque=True;Rotation=Rotate0;ForeColor=DarkBlue;Border=Solid,Maroon,1;HatchS" +
                "tyle=None;Wrap=False;BackColor2=Transparent;BackColor=LightCoral;Rounding=10 10 1" +
                "0 10;\" /><NamedStyle Name=\"Area.default\" ParentName=\"Control\" StyleData=\"Border=" +
                "None,Transparent,1;AlignVert=Top;\" /><NamedStyle Name=\"Control\" ParentName=\"Contro" +
                "l.default\" StyleData=\"Font=Microsoft Sans Serif, 8.25pt;GradientStyle=Horizontal;F" +
                "oreColor=ActiveCaption;Border=Solid,ControlDark,1;HatchStyle=None;Opaque=True;Back" +
                "Color2=ControlDark;BackColor=ControlLight;\" /><NamedStyle Name=\"AxisY2\" ParentName=" +
                "\"Area\" StyleData=\"Rotation=Rotate90;AlignHorz=Far;AlignVert=Center;\" /><NamedStyle" +
                " Name=\"Footer\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /><Nam" +
                "edStyle Name=\"Header\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /" +
                "><NamedStyle Name=\"Legend\" ParentName=\"Legend.default\" StyleData=\"ForeColor=Black" +
                ";AlignHorz=Center;BackColor=Transparent;AlignVert=Top;GradientStyle=None;\" /><Name" +
                "dStyle Name=\"Area\" ParentName=\"Area.default\" StyleData=\"Rotation=Rotate0;Border=No" +
                "ne,ControlDark,1;BackColor2=CornflowerBlue;BackColor=Transparent;GradientStyle=No" +
                "ne;\" /><NamedStyle Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\"" +
                " StyleData=\"Opaque=True;\" /><NamedStyle Name=\"LabelStyleDefault.default\" ParentName" +
                "=\"Control\" StyleData=\"Border=None,Transparent,1;BackColor=Transparent;\" /><NamedSt" +
                "yle Name=\"PlotArea\" ParentName=\"Area\" StyleData=\"GradientStyle=None;Border=None,Ac" +
                "tiveBorder,1;ForeColor=ActiveBorder;BackColor2=Control;BackColor=White;Opaque=Tru" +
                "e;HatchStyle=None;\" /><NamedStyle Name=\"Control.default\" ParentName=\"\" StyleData=\"" +
                "ForeColor=ControlText;Border=None,Transparent,1;BackColor=Control;\" /><NamedStyle N" +
                "ame=\"Legend.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;Wrap" +
                "=False;AlignVert=Top;\" /><NamedStyle Name=\"AxisY\" ParentName=\"Area\" StyleData=\"Rot" +
                "ation=Rotate270;ForeColor=Black;AlignHorz=Near;Font=Microsoft Sans Serif, 8.25pt;A" +
                "lignVert=Center;\" /><NamedStyle Name=\"AxisX\" ParentName=\"Area\" StyleData=\"Rotation=" +
                "Rotate0;ForeColor=Black;AlignHorz=Center;Font=Microsoft Sans Serif, 8.25pt;AlignVe" +
                "rt=Bottom;\" /></StyleCollection><ChartGroupsCollection><ChartGroup Name=\"Group1\" P" +
                "olar=\"Degrees=False,PiRatioAnnotations=False,Start=0\" Radar=\"Degrees=False,Filled=F" +
                "alse,Start=0\" Use3D=\"False\"><DataSerializer Hole=\"-11111\" DefaultSet=\"True\"><DataSer" +
                "iesCollection><DataSeriesSerializer FitType=\"Beziers\"><LineStyle Thickness=\"2\" Col" +
                "or=\"LightPink\" /><SymbolStyle Color=\"LightPink\" OutlineColor=\"DeepPink\" Shape=\"None" +
                "\" /><SeriesLabel>figna</SeriesLabel><X>20000;10000;40000;60000;50000</X><Y>20;22;1" +
                "9;24;25</Y><DataTypes>Single;Single;Double;Double;Double</DataTypes></DataSeriesSer" +
                "ializer><DataSeriesSerializer><LineStyle Color=\"LightBlue\" /><SymbolStyle Color=\"Ligh" +
                "tBlue\" OutlineColor=\"DarkBlue\" Shape=\"Dot\" /><SeriesLabel>series 1</SeriesLabel><X>1" +
                "0000;20000;30000;40000;50000</X><Y>8;12;10;12;15</Y><DataTypes>Single;Single;Doubl" +
                "e;Double;Double</DataTypes></DataSeriesSerializer><DataSeriesSerializer><LineStyle " +
                "Color=\"LightGreen\" /><SymbolStyle Color=\"LightGreen\" OutlineColor=\"DarkGreen\" Shape" +
                "=\"DiagCross\" /><SeriesLabel>series 2</SeriesLabel><X>10000;15000;20000;25000;30000;" +
                "35000;40000;45000;50000;55000;60000;65000;67000;68000;70000</X><Y>15;20;17;13;8;2;1" +
                "2;23;-11111;14;18;20;16;11;15</Y><DataTypes>Single;Single;Double;Double;Double</Da" +
                "taTypes></DataSeriesSerializer><DataSeriesSerializer><LineStyle Color=\"Orchid\" /><Sym" +
                "bolStyle Color=\"Orchid\" OutlineColor=\"DarkOrchid\" Shape=\"Diamond\" /><SeriesLabel>ser" +
                "ies 3</SeriesLabel><X>10000;20000;30000;40000;50000</X><Y>16;19;15;22;18</Y><DataTy" +
                "pes>Single;Single;Double;Double;Double</DataTypes></DataSeriesSerializer></DataSeri" +
                "esCollection><PointStylesList><PointStyle><FillStyle /><SeriesIndex>-1</SeriesIndex>" +
                "<PointIndex>1</PointIndex><SymbolStyle Size=\"12\" OutlineWidth=\"2\" Color=\"CornflowerB" +
                "lue\" OutlineColor=\"MediumBlue\" Shape=\"Dot\" /><LineStyle Color=\"ControlText\" /></Poin" +
                "tStyle></PointStylesList></DataSerializer></ChartGroup><ChartGroup Name=\"Group2\" Us" +
                "e3D=\"False\"><DataSerializer Hole=\"-11111\"><PointStylesList><PointStyle><FillStyle />" +
                "<SymbolStyle Size=\"10\" Color=\"RosyBrown\" OutlineColor=\"Red\" Shape=\"Diamond\" /><Line" +
                "Style Thickness=\"2\" Color=\"RoyalBlue\" /><Offset>3</Offset><Label>ser</Label></PointS" +
                "tyle></PointStylesList></DataSerializer></ChartGroup></ChartGroupsCollection><Hea" +
                "der Compass=\"North\" Visible=\"False\" /><Footer Compass=\"South\" Visible=\"False\" /><L" +
                "egend Compass=\"East\" Visible=\"True\" /><ChartArea Depth=\"15\" Rotation=\"10\" Eleva" +
                "tion=\"12\" /><Axes><Axis Max=\"70000\" Min=\"10000\" AnnoFormat=\"DateGeneral\" UnitMajo" +
                "r=\"18250\" UnitMinor=\"9125\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoM" +
                "in=\"True\" AnnoMethod=\"Mixed\" _onTop=\"-1\" Compass=\"South\"><SB Size=\"11\" Appearance" +
                "=\"XP\" Step=\"0.01\" Min=\"10000\" Max=\"70000\"><ScaleMenuItems><ScaleMenuItem Scale=\"1\"" +
                " Text=\"1:1\" /><ScaleMenuItem Scale=\"0.5\" Text=\"1:2\" /><ScaleMenuItem Scale=\"0.25\" Te" +
                "xt=\"1:4\" /><ScaleMenuItem Scale=\"0.125\" Text=\"1:8\" /><ScaleMenuItem Scale=\"0.0625\" T" +
                "ext=\"1:16\" /></ScaleMenuItems></SB><GridMajor Visible=\"True\" Spacing=\"18250\" Thick" +
                "ness=\"2\"><Pattern>Solid</Pattern></GridMajor><GridMinor Visible=\"True\" Spacing=\"912" +
                "5\" /></Axis><Axis Max=\"26\" Min=\"2\" UnitMajor=\"2\" UnitMinor=\"1\" AutoMajor=\"True\" A" +
                "utoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" TickMajor=\"Cross\" _onTop=\"-1\" Compa" +
                "ss=\"West\"><SB Size=\"10\" Appearance=\"XP\" Min=\"5\" Max=\"25\" /><GridMajor Visible=\"Tr" +
                "ue\" Spacing=\"2\" Thickness=\"2\"><Pattern>Solid</Pattern></GridMajor><GridMinor Visibl" +
                "e=\"True\" Spacing=\"1\" /><ValueLabels><ValueLabel Appearance=\"ArrowMarker\" Moveable=" +
                "\"True\" GridLine=\"True\" BackColor=\"Red\" Color=\"Red\" /><ValueLabel Appearance=\"ArrowMa" +
                "rker\" Moveable=\"True\" GridLine=\"True\" BackColor=\"Red\" Color=\"Red\" /></ValueLabels></" +
                "Axis><Axis Max=\"25\" Min=\"22\" UnitMajor=\"1\" UnitMinor=\"0.5\" AutoMajor=\"True\" AutoMi" +
                "nor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"East\" Visible=\"False\" /></Axes>" +
                "<AlarmZones><AlarmZone BackColor=\"DarkOrange\" ForeColor=\"DarkOrange\" Visible=\"True" +
                "\" NearExtent=\"10000\" FarExtent=\"70000\" LowerExtent=\"15\" UpperExtent=\"100\" Shape=\"P" +
                "olygon\"><PolygonInfo PolygonSource=\"DataSeries\" SeriesIndex=\"2\" /><Name>zone0</Name" +
                "></AlarmZone></AlarmZones><LabelsCollection><Label AttachMethod=\"Coordinate\" Connec" +
                "ted=\"False\" Offset=\"0\" Compass=\"SouthEast\" StyleName=\"Style5\" Name=\"CursorPosLabel" +
                "\" Visible=\"True\"><AttachMethodData>GroupIndex=-1,PointIndex=-1,SeriesIndex=-1,X=-" +
                "1,Y=-1</AttachMethodData><Text>Курсор: </Text><TooltipText /></Label></LabelsCollect" +
                "ion></Chart2DPropBag>";
            this.SuperChart.Size = new System.Drawing.Size(773, 388);
            this.SuperChart.TabIndex = 3;
            this.SuperChart.ToolTip.Enabled = true;
            this.SuperChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SuperChart_MouseMove);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ch8);
            this.panel1.Controls.Add(this.ch7);
            this.panel1.Controls.Add(this.ch6);
            this.panel1.Controls.Add(this.ch5);
            this.panel1.Controls.Add(this.ch4);
            this.panel1.Controls.Add(this.ch3);
            this.panel1.Controls.Add(this.ch2);
            this.panel1.Controls.Add(this.ch1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 40);
            this.panel1.TabIndex = 4;
            // 
            // ch8
            // 
            this.ch8.Location = new System.Drawing.Point(352, 8);
            this.ch8.Name = "ch8";
            this.ch8.Size = new System.Drawing.Size(32, 24);
            this.ch8.TabIndex = 7;
            this.ch8.Text = "8";
            this.ch8.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // ch7
            // 
            this.ch7.Location = new System.Drawing.Point(312, 8);
            this.ch7.Name = "ch7";
            this.ch7.Size = new System.Drawing.Size(32, 24);
            this.ch7.TabIndex = 6;
            this.ch7.Text = "7";
            this.ch7.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // ch6
            // 
            this.ch6.Location = new System.Drawing.Point(272, 8);
            this.ch6.Name = "ch6";
            this.ch6.Size = new System.Drawing.Size(32, 24);
            this.ch6.TabIndex = 5;
            this.ch6.Text = "6";
            this.ch6.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // ch5
            // 
            this.ch5.Location = new System.Drawing.Point(224, 8);
            this.ch5.Name = "ch5";
            this.ch5.Size = new System.Drawing.Size(32, 24);
            this.ch5.TabIndex = 4;
            this.ch5.Text = "5";
            this.ch5.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // ch4
            // 
            this.ch4.Location = new System.Drawing.Point(176, 8);
            this.ch4.Name = "ch4";
            this.ch4.Size = new System.Drawing.Size(32, 24);
            this.ch4.TabIndex = 3;
            this.ch4.Text = "4";
            this.ch4.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // ch3
            // 
            this.ch3.Location = new System.Drawing.Point(128, 8);
            this.ch3.Name = "ch3";
            this.ch3.Size = new System.Drawing.Size(32, 24);
            this.ch3.TabIndex = 2;
            this.ch3.Text = "3";
            this.ch3.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // ch2
            // 
            this.ch2.Location = new System.Drawing.Point(80, 8);
            this.ch2.Name = "ch2";
            this.ch2.Size = new System.Drawing.Size(32, 24);
            this.ch2.TabIndex = 1;
            this.ch2.Text = "2";
            this.ch2.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // ch1
            // 
            this.ch1.Location = new System.Drawing.Point(32, 8);
            this.ch1.Name = "ch1";
            this.ch1.Size = new System.Drawing.Size(32, 24);
            this.ch1.TabIndex = 0;
            this.ch1.Text = "1";
            this.ch1.CheckedChanged += new System.EventHandler(this.ch1_CheckedChanged);
            // 
            // OTKtab
            // 
            OTKtab.Controls.Add(this.RdHiden4019btn);
            OTKtab.Controls.Add(this.groupBox4);
            OTKtab.Controls.Add(this.groupBox3);
            OTKtab.Location = new System.Drawing.Point(4, 22);
            OTKtab.Name = "OTKtab";
            OTKtab.Size = new System.Drawing.Size(773, 428);
            OTKtab.TabIndex = 3;
            OTKtab.Text = "ОТК/Наладчик";
            // 
            // RdHiden4019btn
            // 
            this.RdHiden4019btn.Location = new System.Drawing.Point(24, 8);
            this.RdHiden4019btn.Name = "RdHiden4019btn";
            this.RdHiden4019btn.Size = new System.Drawing.Size(120, 23);
            this.RdHiden4019btn.TabIndex = 51;
            this.RdHiden4019btn.Text = "Обновить";
            this.RdHiden4019btn.Click += new System.EventHandler(this.RdIdentify4019btn_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dTdelayCh4019);
            this.groupBox4.Controls.Add(this.OffsetRComp24019);
            this.groupBox4.Controls.Add(this.OffsetRComp14019);
            this.groupBox4.Controls.Add(this.Init4019text);
            this.groupBox4.Controls.Add(this.Init4019Btn);
            this.groupBox4.Controls.Add(this.label39);
            this.groupBox4.Controls.Add(this.wrNalad4019Btn);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.SaveClb4019text);
            this.groupBox4.Controls.Add(this.SaveCLB4019Btn);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Location = new System.Drawing.Point(8, 160);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(544, 240);
            this.groupBox4.TabIndex = 50;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Наладчик";
            // 
            // dTdelayCh4019
            // 
            this.dTdelayCh4019.DataType = typeof(byte);
            this.dTdelayCh4019.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.SetValueOnError;
            this.dTdelayCh4019.ErrorInfo.ErrorMessage = "Выход значения за границы диапазона.";
            this.dTdelayCh4019.ErrorInfo.ErrorMessageCaption = "Внимание!";
            this.dTdelayCh4019.ErrorInfo.ShowErrorMessage = false;
            this.dTdelayCh4019.ErrorInfo.ValueOnError = ((byte)(255));
            this.dTdelayCh4019.Location = new System.Drawing.Point(344, 136);
            this.dTdelayCh4019.MaxLength = 3;
            this.dTdelayCh4019.Name = "dTdelayCh4019";
            this.dTdelayCh4019.Size = new System.Drawing.Size(96, 20);
            this.dTdelayCh4019.TabIndex = 67;
            this.dTdelayCh4019.Tag = null;
            this.dTdelayCh4019.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // OffsetRComp24019
            // 
            this.OffsetRComp24019.DataType = typeof(double);
            this.OffsetRComp24019.ErrorInfo.ErrorMessage = "Выход значения за границы диапазона.";
            this.OffsetRComp24019.ErrorInfo.ErrorMessageCaption = "Внимание!";
            this.OffsetRComp24019.Location = new System.Drawing.Point(344, 184);
            this.OffsetRComp24019.MaxLength = 8;
            this.OffsetRComp24019.Name = "OffsetRComp24019";
            this.OffsetRComp24019.Size = new System.Drawing.Size(192, 20);
            this.OffsetRComp24019.TabIndex = 66;
            this.OffsetRComp24019.Tag = null;
            this.OffsetRComp24019.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // OffsetRComp14019
            // 
            this.OffsetRComp14019.DataType = typeof(double);
            this.OffsetRComp14019.ErrorInfo.ErrorMessage = "Выход значения за границы диапазона.";
            this.OffsetRComp14019.ErrorInfo.ErrorMessageCaption = "Внимание!";
            this.OffsetRComp14019.Location = new System.Drawing.Point(344, 160);
            this.OffsetRComp14019.MaxLength = 8;
            this.OffsetRComp14019.Name = "OffsetRComp14019";
            this.OffsetRComp14019.Size = new System.Drawing.Size(192, 20);
            this.OffsetRComp14019.TabIndex = 65;
            this.OffsetRComp14019.Tag = null;
            this.OffsetRComp14019.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // Init4019text
            // 
            this.Init4019text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Init4019text.Location = new System.Drawing.Point(144, 40);
            this.Init4019text.Name = "Init4019text";
            this.Init4019text.Size = new System.Drawing.Size(392, 20);
            this.Init4019text.TabIndex = 64;
            this.Init4019text.Text = "";
            // 
            // Init4019Btn
            // 
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.Init4019Btn.Appearance = appearance7;
            this.Init4019Btn.Location = new System.Drawing.Point(16, 40);
            this.Init4019Btn.Name = "Init4019Btn";
            this.Init4019Btn.Size = new System.Drawing.Size(120, 24);
            this.Init4019Btn.TabIndex = 63;
            this.Init4019Btn.Text = "INIT_ALL";
            ultraToolTipInfo7.ToolTipText = "Инициализировать все параметры";
            this.ultraToolTipManager1.SetUltraToolTip(this.Init4019Btn, ultraToolTipInfo7);
            this.Init4019Btn.Click += new System.EventHandler(this.Init4019Btn_Click);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(16, 24);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(352, 16);
            this.label39.TabIndex = 62;
            this.label39.Text = "Инициализировать все параметры";
            // 
            // wrNalad4019Btn
            // 
            this.wrNalad4019Btn.Location = new System.Drawing.Point(16, 208);
            this.wrNalad4019Btn.Name = "wrNalad4019Btn";
            this.wrNalad4019Btn.Size = new System.Drawing.Size(120, 23);
            this.wrNalad4019Btn.TabIndex = 58;
            this.wrNalad4019Btn.Text = "Записать";
            this.wrNalad4019Btn.Click += new System.EventHandler(this.wrNalad4019Btn_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 136);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(320, 16);
            this.label19.TabIndex = 56;
            this.label19.Text = "Задержка на установление сигнала (dTdelayCh)     0..255";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(16, 160);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(320, 16);
            this.label18.TabIndex = 55;
            this.label18.Text = "Смещение R компенсатора 1 (OffsetRComp1)";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 184);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(312, 16);
            this.label17.TabIndex = 54;
            this.label17.Text = "Смещение R компенсатора 2 (OffsetRComp2)";
            // 
            // SaveClb4019text
            // 
            this.SaveClb4019text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveClb4019text.Location = new System.Drawing.Point(144, 96);
            this.SaveClb4019text.Name = "SaveClb4019text";
            this.SaveClb4019text.Size = new System.Drawing.Size(392, 20);
            this.SaveClb4019text.TabIndex = 53;
            this.SaveClb4019text.Text = "";
            // 
            // SaveCLB4019Btn
            // 
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.SaveCLB4019Btn.Appearance = appearance8;
            this.SaveCLB4019Btn.Location = new System.Drawing.Point(16, 96);
            this.SaveCLB4019Btn.Name = "SaveCLB4019Btn";
            this.SaveCLB4019Btn.Size = new System.Drawing.Size(120, 24);
            this.SaveCLB4019Btn.TabIndex = 50;
            this.SaveCLB4019Btn.Text = "SAVE_CLB";
            ultraToolTipInfo8.ToolTipText = "Создать резервную копию калибровочных коэффициентов";
            this.ultraToolTipManager1.SetUltraToolTip(this.SaveCLB4019Btn, ultraToolTipInfo8);
            this.SaveCLB4019Btn.Click += new System.EventHandler(this.SaveCLB4019Btn_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(352, 16);
            this.label16.TabIndex = 47;
            this.label16.Text = "Создать резервную копию калибровочных коэффициентов:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.SN4019Edit);
            this.groupBox3.Controls.Add(this.OTK4019Write);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.Date4019Edit);
            this.groupBox3.Location = new System.Drawing.Point(8, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(544, 112);
            this.groupBox3.TabIndex = 49;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ОТК";
            // 
            // SN4019Edit
            // 
            this.SN4019Edit.DataType = typeof(int);
            this.SN4019Edit.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.SetValueOnError;
            this.SN4019Edit.ErrorInfo.ErrorMessage = "Выход значения за границы диапазона.";
        }
        #endregion
    }
}
