using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;

namespace MODBUS_config
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializePanels()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Инициализировать все параметры", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Создать резервную копию калибровочных коэффициентов", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenuBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ConnectMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool19 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PropertiesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool20 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool21 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MajorBtnToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadBtn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveBtn");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StartStopMBtn", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LOGTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TestAddDevBtn");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("GraphikTools");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AntiAliasTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("LegendTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ZoomingTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SqZoomTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sZoomAllTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("XautoMaxtool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearAllSeriesTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PanTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("sAlignVisTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImageFileTool");
            this.panel3.Size = new System.Drawing.Size(773, 104);
            this.panel3.TabIndex = 4;
            // 
            // GraphGrid
            // 
            this.GraphGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.GraphGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.GraphGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GraphGrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GraphGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.GraphGrid.ColumnInfo = "7,1,0,30,0,85,Columns:0{Width:70;AllowSorting:False;AllowDragging:False;AllowEdit" +
                "ing:False;}\t1{Width:70;Style:\"TextAlign:GeneralCenter;ImageAlign:CenterCenter;\";" +
                "StyleFixed:\"ImageAlign:CenterCenter;\";}\t2{Width:70;}\t3{Width:70;}\t4{Width:70;}" +
                "\t5{Width:70;}\t6{Width:70;}\t";
            this.GraphGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.GraphGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.GraphGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.GraphGrid.Location = new System.Drawing.Point(8, 8);
            this.GraphGrid.Name = "GraphGrid";
            this.GraphGrid.Rows.Count = 4;
            this.GraphGrid.Rows.DefaultSize = 17;
            this.GraphGrid.Rows.MinSize = 18;
            this.GraphGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.GraphGrid.ShowCellLabels = true;
            this.GraphGrid.ShowSort = false;
            this.GraphGrid.Size = new System.Drawing.Size(760, 88);
            this.GraphGrid.StyleInfo = @"Normal{Font:Microsoft Sans Serif, 8.25pt;BackColor:WhiteSmoke;Border:Inset,1,Black,Both;}	Alternate{}	Fixed{BackColor:Gainsboro;ForeColor:ControlText;TextAlign:CenterCenter;ImageAlign:CenterCenter;Border:Flat,1,Teal,Both;BackgroundImageLayout:TileStretch;}	Highlight{BackColor:Gainsboro;ForeColor:ControlText;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;BackgroundImageLayout:TileStretch;}	Focus{BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;}	Editor{}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	NewRow{}	EmptyArea{BackColor:Control;Border:Flat,1,ControlDarkDark,Both;}	SelectedColumnHeader{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Gainsboro;Border:None,1,Black,Both;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA4AEAAAKJUE5HDQoaCgAAAA1JSERSAAAADwAAABEIAgAAAI1oYfYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAABXklEQVQ4T5WPS3KCQBCGWzAXy5XiaVQcLIzga1ioQIXCCDFuJMImVs5iieafaRU3WeSrpuefnn7RaL20iKhhNC7nS/PJOB5PpmlWVWWYRtM0TtUZrzXff3A4HH5uQPOVdvnua79n2xcFjHWe5zpQlGUJAcqyoCRJ3jUQWfYBS7MUHmT62Gw2n2C7zbL0mo1ULmPxqFer1Xq9juMYwWs2+iGVPR6VTlPkoT168xDU0Hw+D4NwqQlDJYIogohuHkJpfG8R4RkF4LGANcNlQRQswgV1u13LsoQQ8Izo46boawYaFoRnLmBhi15dJkS73eZGPdvuWB2aTKfSl/CwmYY1mEzUichVS0me6zmDwavG84Yw1pjrOA4WgIdGb2jV+94VbTAHpoSUekCNlDPSLRWjG6o/h3TQdV146KE3VJvUjD1eA9lIQhyrg7FihCnEo+/L8BrA933+P9ZYQ2U//4df/UXyyRaq1LYAAAAASUVORK5CYIIL;}	SelectedRowHeader{BackColor:Gainsboro;TextAlign:GeneralCenter;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAABQEAAAKJUE5HDQoaCgAAAA1JSERSAAAAEAAAAB4IAgAAAKqbCUYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAg0lEQVQ4T52URw6AIBQF9bIcg8Niiw1BcG1JnvuByVsyyW+hNcY0RdwlWGub9/2JkZAxEi6MhISR4DG1Aq4o1faAh3TVjhXvLdf2UDwlfHunSooxwEgIGAkH5r+l3XsWCTtGwrqtMBIWjIQZI2HCSBjGEUZCj5HQOQcjwWE+4f2Mi3gAobPbROXYuh8AAAAASUVORK5CYIIL;BackgroundImageLayout:TileStretch;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	ValueRoStyle{Display:TextOnly;BackColor:NavajoWhite;TextAlign:LeftCenter;TextEffect:Flat;}	TempCompStyle{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Bisque;TextAlign:CenterCenter;}	CaptionStyle{Font:Microsoft Sans Serif, 11pt, style=Bold;BackColor:DarkGray;ForeColor:MediumBlue;TextAlign:CenterCenter;TextEffect:Flat;Border:None,1,Black,Both;}	";
            this.GraphGrid.TabIndex = 32;
            this.GraphGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.GraphGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.GraphGrid_AfterEdit);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.OTKgrid);
            this.tabPage4.Controls.Add(this.RdHidenbtn);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(773, 428);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "ОТК";
            this.tabPage4.Visible = false;
            // 
            // OTKgrid
            // 
            this.OTKgrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.OTKgrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.OTKgrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.OTKgrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OTKgrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.OTKgrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.OTKgrid.ColumnInfo = "10,1,0,80,0,85,Columns:0{Width:274;AllowSorting:False;AllowDragging:False;AllowE" +
                "diting:False;}\t1{Width:52;Style:\"TextAlign:GeneralCenter;ImageAlign:CenterCente" +
                "r;\";StyleFixed:\"ImageAlign:CenterCenter;\";}\t2{Width:60;}\t3{Width:60;}\t4{Width" +
                ":60;}\t5{Width:60;}\t6{Width:60;}\t7{Width:60;}\t8{Width:60;}\t9{Width:60;}\t";
            this.OTKgrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.OTKgrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.OTKgrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.OTKgrid.Location = new System.Drawing.Point(8, 168);
            this.OTKgrid.Name = "OTKgrid";
            this.OTKgrid.Rows.Count = 10;
            this.OTKgrid.Rows.DefaultSize = 17;
            this.OTKgrid.Rows.MinSize = 18;
            this.OTKgrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.OTKgrid.ShowCellLabels = true;
            this.OTKgrid.ShowSort = false;
            this.OTKgrid.Size = new System.Drawing.Size(760, 248);
            this.OTKgrid.StyleInfo = @"Normal{Font:Microsoft Sans Serif, 8.25pt;BackColor:WhiteSmoke;Border:Inset,1,Black,Both;}	Alternate{}	Fixed{BackColor:Gainsboro;ForeColor:ControlText;TextAlign:CenterCenter;ImageAlign:CenterCenter;Border:Flat,1,Teal,Both;BackgroundImageLayout:TileStretch;}	Highlight{BackColor:Gainsboro;ForeColor:ControlText;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;BackgroundImageLayout:TileStretch;}	Focus{BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;}	Editor{}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	NewRow{}	EmptyArea{BackColor:Gainsboro;Border:Flat,1,ControlDarkDark,Both;}	SelectedColumnHeader{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Gainsboro;Border:None,1,Black,Both;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA4AEAAAKJUE5HDQoaCgAAAA1JSERSAAAADwAAABEIAgAAAI1oYfYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAABXklEQVQ4T5WPS3KCQBCGWzAXy5XiaVQcLIzga1ioQIXCCDFuJMImVs5iieafaRU3WeSrpuefnn7RaL20iKhhNC7nS/PJOB5PpmlWVWWYRtM0TtUZrzXff3A4HH5uQPOVdvnua79n2xcFjHWe5zpQlGUJAcqyoCRJ3jUQWfYBS7MUHmT62Gw2n2C7zbL0mo1ULmPxqFer1Xq9juMYwWs2+iGVPR6VTlPkoT168xDU0Hw+D4NwqQlDJYIogohuHkJpfG8R4RkF4LGANcNlQRQswgV1u13LsoQQ8Izo46boawYaFoRnLmBhi15dJkS73eZGPdvuWB2aTKfSl/CwmYY1mEzUichVS0me6zmDwavG84Yw1pjrOA4WgIdGb2jV+94VbTAHpoSUekCNlDPSLRWjG6o/h3TQdV146KE3VJvUjD1eA9lIQhyrg7FihCnEo+/L8BrA933+P9ZYQ2U//4df/UXyyRaq1LYAAAAASUVORK5CYIIL;}	SelectedRowHeader{BackColor:Gainsboro;TextAlign:GeneralCenter;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAABQEAAAKJUE5HDQoaCgAAAA1JSERSAAAAEAAAAB4IAgAAAKqbCUYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAg0lEQVQ4T52URw6AIBQF9bIcg8Niiw1BcG1JnvuByVsyyW+hNcY0RdwlWGub9/2JkZAxEi6MhISR4DG1Aq4o1faAh3TVjhXvLdf2UDwlfHunSooxwEgIGAkH5r+l3XsWCTtGwrqtMBIWjIQZI2HCSBjGEUZCj5HQOQcjwWE+4f2Mi3gAobPbROXYuh8AAAAASUVORK5CYIIL;BackgroundImageLayout:TileStretch;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	ValueRoStyle{Display:TextOnly;BackColor:NavajoWhite;TextAlign:LeftCenter;TextEffect:Flat;}	TempCompStyle{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Bisque;TextAlign:CenterCenter;}	CaptionStyle{Font:Microsoft Sans Serif, 11pt, style=Bold;BackColor:DarkGray;ForeColor:MediumBlue;TextAlign:CenterCenter;TextEffect:Flat;Border:None,1,Black,Both;}	";
            this.OTKgrid.TabIndex = 55;
            this.OTKgrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.OTKgrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreeXXPnl_AfterEdit);
            this.OTKgrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreeXXPnl_BeforeEdit);
            // 
            // RdHidenbtn
            // 
            this.RdHidenbtn.Location = new System.Drawing.Point(24, 8);
            this.RdHidenbtn.Name = "RdHidenbtn";
            this.RdHidenbtn.Size = new System.Drawing.Size(120, 23);
            this.RdHidenbtn.TabIndex = 54;
            this.RdHidenbtn.Text = "Обновить";
            this.RdHidenbtn.Click += new System.EventHandler(this.RdIdentifybtn_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.SNEdit);
            this.groupBox7.Controls.Add(this.OTKWrite);
            this.groupBox7.Controls.Add(this.label36);
            this.groupBox7.Controls.Add(this.label46);
            this.groupBox7.Controls.Add(this.DateEdit);
            this.groupBox7.Location = new System.Drawing.Point(8, 40);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(544, 120);
            this.groupBox7.TabIndex = 52;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ОТК";
            // 
            // SNEdit
            // 
            this.SNEdit.DataType = typeof(int);
            this.SNEdit.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.SNEdit.ErrorInfo.ErrorMessage = "Выход значения за границы диапазона.";
            this.SNEdit.ErrorInfo.ErrorMessageCaption = "Внимание!";
            this.SNEdit.ErrorInfo.ShowErrorMessage = false;
            this.SNEdit.ErrorInfo.ValueOnError = 255;
            this.SNEdit.Location = new System.Drawing.Point(144, 48);
            this.SNEdit.MaxLength = 3;
            this.SNEdit.Name = "SNEdit";
            this.SNEdit.Size = new System.Drawing.Size(152, 20);
            this.SNEdit.TabIndex = 69;
            this.SNEdit.Tag = null;
            this.SNEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // OTKWrite
            // 
            this.OTKWrite.Location = new System.Drawing.Point(16, 88);
            this.OTKWrite.Name = "OTKWrite";
            this.OTKWrite.Size = new System.Drawing.Size(120, 23);
            this.OTKWrite.TabIndex = 47;
            this.OTKWrite.Text = "Записать";
            this.OTKWrite.Click += new System.EventHandler(this.OTKWrite_Click);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(16, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(112, 16);
            this.label36.TabIndex = 46;
            this.label36.Text = "Серийный номер";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(16, 18);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(112, 16);
            this.label46.TabIndex = 42;
            this.label46.Text = "Дата выпуска";
            // 
            // DateEdit
            // 
            this.DateEdit.Location = new System.Drawing.Point(144, 16);
            this.DateEdit.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DateEdit.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.DateEdit.Name = "DateEdit";
            this.DateEdit.Size = new System.Drawing.Size(152, 20);
            this.DateEdit.TabIndex = 7;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.RdHiden2btn);
            this.tabPage5.Controls.Add(this.AdjusteRgrid);
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(773, 428);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Наладчик";
            // 
            // RdHiden2btn
            // 
            this.RdHiden2btn.Location = new System.Drawing.Point(24, 8);
            this.RdHiden2btn.Name = "RdHiden2btn";
            this.RdHiden2btn.Size = new System.Drawing.Size(120, 23);
            this.RdHiden2btn.TabIndex = 57;
            this.RdHiden2btn.Text = "Обновить";
            this.RdHiden2btn.Click += new System.EventHandler(this.RdAdjusterReadbtn_Click);
            // 
            // AdjusteRgrid
            // 
            this.AdjusteRgrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.AdjusteRgrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.AdjusteRgrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.AdjusteRgrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AdjusteRgrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.AdjusteRgrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.AdjusteRgrid.ColumnInfo = "10,1,0,80,0,85,Columns:0{Width:274;AllowSorting:False;AllowDragging:False;AllowE" +
                "diting:False;}\t1{Width:52;Style:\"TextAlign:GeneralCenter;ImageAlign:CenterCente" +
                "r;\";StyleFixed:\"ImageAlign:CenterCenter;\";}\t2{Width:60;}\t3{Width:60;}\t4{Width" +
                ":60;}\t5{Width:60;}\t6{Width:60;}\t7{Width:60;}\t8{Width:60;}\t9{Width:60;}\t";
            this.AdjusteRgrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.AdjusteRgrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.AdjusteRgrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.AdjusteRgrid.Location = new System.Drawing.Point(8, 168);
            this.AdjusteRgrid.Name = "AdjusteRgrid";
            this.AdjusteRgrid.Rows.Count = 10;
            this.AdjusteRgrid.Rows.DefaultSize = 17;
            this.AdjusteRgrid.Rows.MinSize = 18;
            this.AdjusteRgrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.AdjusteRgrid.ShowCellLabels = true;
            this.AdjusteRgrid.ShowSort = false;
            this.AdjusteRgrid.Size = new System.Drawing.Size(760, 248);
            this.AdjusteRgrid.StyleInfo = @"Normal{Font:Microsoft Sans Serif, 8.25pt;BackColor:WhiteSmoke;Border:Inset,1,Black,Both;}	Alternate{}	Fixed{BackColor:Gainsboro;ForeColor:ControlText;TextAlign:CenterCenter;ImageAlign:CenterCenter;Border:Flat,1,Teal,Both;BackgroundImageLayout:TileStretch;}	Highlight{BackColor:Gainsboro;ForeColor:ControlText;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;BackgroundImageLayout:TileStretch;}	Focus{BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA5QAAAAKJUE5HDQoaCgAAAA1JSERSAAAADAAAABkIAgAAAIoMWJgAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAY0lEQVQ4T+3RywmAMBBF0bH/ZkQQRERE0SL8xrjTGJMOzGvgZS8OZ3mZxUySjqdEJ5uuKMlnw4UVUiyGQ1SuN4eo2iyHqFaWQ9Soh0PU7o5D1GnHIeq15xANh+f+yH/7BOH9L89s5a/A5n6qAAAAAElFTkSuQmCCCw==;}	Editor{}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	NewRow{}	EmptyArea{BackColor:Gainsboro;Border:Flat,1,ControlDarkDark,Both;}	SelectedColumnHeader{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Gainsboro;Border:None,1,Black,Both;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA4AEAAAKJUE5HDQoaCgAAAA1JSERSAAAADwAAABEIAgAAAI1oYfYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAABXklEQVQ4T5WPS3KCQBCGWzAXy5XiaVQcLIzga1ioQIXCCDFuJMImVs5iieafaRU3WeSrpuefnn7RaL20iKhhNC7nS/PJOB5PpmlWVWWYRtM0TtUZrzXff3A4HH5uQPOVdvnua79n2xcFjHWe5zpQlGUJAcqyoCRJ3jUQWfYBS7MUHmT62Gw2n2C7zbL0mo1ULmPxqFer1Xq9juMYwWs2+iGVPR6VTlPkoT168xDU0Hw+D4NwqQlDJYIogohuHkJpfG8R4RkF4LGANcNlQRQswgV1u13LsoQQ8Izo46boawYaFoRnLmBhi15dJkS73eZGPdvuWB2aTKfSl/CwmYY1mEzUichVS0me6zmDwavG84Yw1pjrOA4WgIdGb2jV+94VbTAHpoSUekCNlDPSLRWjG6o/h3TQdV146KE3VJvUjD1eA9lIQhyrg7FihCnEo+/L8BrA933+P9ZYQ2U//4df/UXyyRaq1LYAAAAASUVORK5CYIIL;}	SelectedRowHeader{BackColor:Gainsboro;TextAlign:GeneralCenter;BackgroundImage:AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuNTAwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAABQEAAAKJUE5HDQoaCgAAAA1JSERSAAAAEAAAAB4IAgAAAKqbCUYAAAABc1JHQgCuzhzpAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAAg0lEQVQ4T52URw6AIBQF9bIcg8Niiw1BcG1JnvuByVsyyW+hNcY0RdwlWGub9/2JkZAxEi6MhISR4DG1Aq4o1faAh3TVjhXvLdf2UDwlfHunSooxwEgIGAkH5r+l3XsWCTtGwrqtMBIWjIQZI2HCSBjGEUZCj5HQOQcjwWE+4f2Mi3gAobPbROXYuh8AAAAASUVORK5CYIIL;BackgroundImageLayout:TileStretch;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	ValueRoStyle{Display:TextOnly;BackColor:NavajoWhite;TextAlign:LeftCenter;TextEffect:Flat;}	TempCompStyle{Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:Bisque;TextAlign:CenterCenter;}	CaptionStyle{Font:Microsoft Sans Serif, 11pt, style=Bold;BackColor:DarkGray;ForeColor:MediumBlue;TextAlign:CenterCenter;TextEffect:Flat;Border:None,1,Black,Both;}	";
            this.AdjusteRgrid.TabIndex = 56;
            this.AdjusteRgrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.AdjusteRgrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreeXXPnl_AfterEdit);
            this.AdjusteRgrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.TreeXXPnl_BeforeEdit);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.InitText);
            this.groupBox6.Controls.Add(this.InitAll_Btn);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.SaveClbText);
            this.groupBox6.Controls.Add(this.SaveClb_Btn);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Location = new System.Drawing.Point(8, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(544, 129);
            this.groupBox6.TabIndex = 54;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Наладчик";
            // 
            // InitText
            // 
            this.InitText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InitText.Location = new System.Drawing.Point(144, 40);
            this.InitText.Name = "InitText";
            this.InitText.ReadOnly = true;
            this.InitText.Size = new System.Drawing.Size(392, 20);
            this.InitText.TabIndex = 64;
            this.InitText.Text = "";
            // 
            // InitAll_Btn
            // 
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.InitAll_Btn.Appearance = appearance12;
            this.InitAll_Btn.Location = new System.Drawing.Point(16, 40);
            this.InitAll_Btn.Name = "InitAll_Btn";
            this.InitAll_Btn.Size = new System.Drawing.Size(120, 24);
            this.InitAll_Btn.TabIndex = 63;
            this.InitAll_Btn.Text = "INIT_ALL";
            ultraToolTipInfo12.ToolTipText = "Инициализировать все параметры";
            this.ultraToolTipManager1.SetUltraToolTip(this.InitAll_Btn, ultraToolTipInfo12);
            this.InitAll_Btn.Click += new System.EventHandler(this.Init_Btn_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(16, 24);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(352, 16);
            this.label31.TabIndex = 62;
            this.label31.Text = "Инициализировать все параметры";
            // 
            // SaveClbText
            // 
            this.SaveClbText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveClbText.Location = new System.Drawing.Point(144, 96);
            this.SaveClbText.Name = "SaveClbText";
            this.SaveClbText.ReadOnly = true;
            this.SaveClbText.Size = new System.Drawing.Size(392, 20);
            this.SaveClbText.TabIndex = 53;
            this.SaveClbText.Text = "";
            // 
            // SaveClb_Btn
            // 
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.SaveClb_Btn.Appearance = appearance13;
            this.SaveClb_Btn.Location = new System.Drawing.Point(16, 96);
            this.SaveClb_Btn.Name = "SaveClb_Btn";
            this.SaveClb_Btn.Size = new System.Drawing.Size(120, 24);
            this.SaveClb_Btn.TabIndex = 50;
            this.SaveClb_Btn.Text = "SAVE_CLB";
            ultraToolTipInfo13.ToolTipText = "Создать резервную копию калибровочных коэффициентов";
            this.ultraToolTipManager1.SetUltraToolTip(this.SaveClb_Btn, ultraToolTipInfo13);
            this.SaveClb_Btn.Click += new System.EventHandler(this.SaveCLB_Btn_Click);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(16, 80);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(352, 16);
            this.label35.TabIndex = 47;
            this.label35.Text = "Создать резервную копию калибровочных коэффициентов:";
            // 
            // TreePanel
            // 
            this.TreePanel.Controls.Add(this.Tree);
            this.TreePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.TreePanel.Location = new System.Drawing.Point(0, 50);
            this.TreePanel.Name = "TreePanel";
            this.TreePanel.Size = new System.Drawing.Size(192, 638);
            this.TreePanel.TabIndex = 1;
            // 
            // Tree
            // 
            this.Tree.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            appearance17.BackColor2 = System.Drawing.Color.Silver;
            this.Tree.Appearance = appearance17;
            this.Tree.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.Tree.ColumnSpacing = 3;
            this.Tree.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            ultraExplorerBarGroup1.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            ultraExplorerBarGroup1.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup1.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
            ultraExplorerBarGroup1.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup1.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarItem3.Checked = true;
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3});
            this.Tree.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.Tree.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.Tree.GroupSettings.AppearancesSmall.Appearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance19.BackColor2 = System.Drawing.Color.Gray;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.Tree.GroupSettings.AppearancesSmall.HeaderAppearance = appearance19;
            this.Tree.GroupSpacing = 0;
            this.Tree.ImageListSmall = this.TreeimageList;
            this.Tree.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Allow;
            this.Tree.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Allow;
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColor2 = System.Drawing.Color.DarkOrange;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.Color.Blue;
            appearance20.FontData.BoldAsString = "True";
            appearance20.FontData.ItalicAsString = "False";
            appearance20.FontData.StrikeoutAsString = "False";
            appearance20.FontData.UnderlineAsString = "False";
            appearance20.ForeColor = System.Drawing.Color.MediumBlue;
            appearance20.TextHAlignAsString = "Left";
            this.Tree.ItemSettings.AppearancesSmall.CheckedAppearance = appearance20;
            this.Tree.Location = new System.Drawing.Point(0, 0);
            this.Tree.Name = "Tree";
            this.Tree.ShowDefaultContextMenu = false;
            this.Tree.Size = new System.Drawing.Size(192, 638);
            this.Tree.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Toolbox;
            this.Tree.TabIndex = 0;
            this.Tree.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.Tree.ItemCheckStateChanging += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangingEventHandler(this.Tree_ItemCheckStateChanging);
            // 
            // TreeimageList
            // 
            this.TreeimageList.ImageSize = new System.Drawing.Size(16, 16);
            this.TreeimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeimageList.ImageStream")));
            this.TreeimageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(192, 50);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(7, 638);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // ParamPnl
            // 
            this.ParamPnl.BackColor = System.Drawing.SystemColors.Control;
            this.ParamPnl.Controls.Add(this.SettingsPnl);
            this.ParamPnl.Controls.Add(this.splitter2);
            this.ParamPnl.Controls.Add(this.LogPnl);
            this.ParamPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParamPnl.Location = new System.Drawing.Point(199, 50);
            this.ParamPnl.Name = "ParamPnl";
            this.ParamPnl.Size = new System.Drawing.Size(785, 638);
            this.ParamPnl.TabIndex = 0;
            // 
            // SettingsPnl
            // 
            this.SettingsPnl.Controls.Add(this.GeneralTabs);
            this.SettingsPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SettingsPnl.Location = new System.Drawing.Point(0, 0);
            this.SettingsPnl.Name = "SettingsPnl";
            this.SettingsPnl.Size = new System.Drawing.Size(785, 480);
            this.SettingsPnl.TabIndex = 2;
            // 
            // GeneralTabs
            // 
            this.GeneralTabs.Controls.Add(this.ultraTabSharedControlsPage1);
            this.GeneralTabs.Controls.Add(this.COMsettingsTab);
            this.GeneralTabs.Controls.Add(this.EL4019Tab);
            this.GeneralTabs.Controls.Add(this.ultraTabPageControl1);
            this.GeneralTabs.Controls.Add(this.ultraTabPageControl2);
            this.GeneralTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralTabs.Location = new System.Drawing.Point(0, 0);
            this.GeneralTabs.Name = "GeneralTabs";
            this.GeneralTabs.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.GeneralTabs.Size = new System.Drawing.Size(785, 480);
            this.GeneralTabs.TabIndex = 1;
            ultraTab1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.Key = "COMsettings";
            ultraTab1.TabPage = this.COMsettingsTab;
            ultraTab1.Text = "COM";
            ultraTab2.Key = "4019";
            ultraTab2.TabPage = this.EL4019Tab;
            ultraTab2.Text = "EL-4019";
            ultraTab3.Key = "4060";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "EL-4060";
            ultraTab4.Key = "UniDev";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "EL-...";
            this.GeneralTabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.GeneralTabs.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.GeneralTabs.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            this.GeneralTabs.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.GeneralTabs_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(781, 454);
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 480);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(785, 6);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // LogPnl
            // 
            this.LogPnl.Controls.Add(this.LogList);
            this.LogPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LogPnl.Location = new System.Drawing.Point(0, 486);
            this.LogPnl.Name = "LogPnl";
            this.LogPnl.Size = new System.Drawing.Size(785, 152);
            this.LogPnl.TabIndex = 0;
            // 
            // LogList
            // 
            this.LogList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogList.Location = new System.Drawing.Point(8, 8);
            this.LogList.Name = "LogList";
            this.LogList.Size = new System.Drawing.Size(768, 134);
            this.LogList.TabIndex = 0;
            // 
            // uToolbars
            // 
            appearance42.BackColor = System.Drawing.Color.Lavender;
            appearance42.BackColor2 = System.Drawing.Color.CornflowerBlue;
            appearance42.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            this.uToolbars.Appearance = appearance42;
            this.uToolbars.DesignerFlags = 1;
            appearance43.BackColor = System.Drawing.Color.Lavender;
            appearance43.BackColor2 = System.Drawing.Color.CornflowerBlue;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            this.uToolbars.DockAreaAppearance = appearance43;
            this.uToolbars.DockWithinContainer = this;
            this.uToolbars.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Roll;
            this.uToolbars.ShowFullMenusDelay = 500;
            this.uToolbars.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.True;
            this.uToolbars.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Text = "MainMenuBar";
            popupMenuTool18.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            popupMenuTool19.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            popupMenuTool20.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool17,
            popupMenuTool18,
            popupMenuTool19,
            popupMenuTool20,
            popupMenuTool21});
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Text = "MajorBtnToolbar";
            stateButtonTool5.InstanceProps.IsFirstInGroup = true;
            stateButtonTool5.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            buttonTool4.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
            buttonTool5.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            stateButtonTool5,
            buttonTool4,
            buttonTool5});
            ultraToolbar3.DockedColumn = 1;
            ultraToolbar3.DockedRow = 1;
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar3.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Text = "GraphikTools";
            stateButtonTool10.Checked = true;
            stateButtonTool11.InstanceProps.IsFirstInGroup = true;
            buttonTool11.InstanceProps.IsFirstInGroup = true;
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            stateButtonTool13,
            stateButtonTool14,
            buttonTool11});
            this.uToolbars.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
        }
    }
}
