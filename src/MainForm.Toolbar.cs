/*
 * Holds the main form's toolbar, tab and chart handlers for a device configuration tool, acting on
 * whichever device object is stored in the Tag of the tab in LastDevTab. Most handlers first check
 * that LastDevTab is set and cast its Tag to the device class they need: Dev_4019_Class for
 * calibration, text and channel-enable actions, and Dev_Universal_Class for project files and
 * periodic exchange. Exchange is started from StartStopMBtn, stopped by a flag plus a bounded
 * Join, and flagged to stop on every device when the form closes. The chart tools act on
 * SuperChart or uniChart depending on the device type. The tab handlers show the GraphikTools
 * toolbar when the parameter tab at index 2 is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinEditors;

using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using C1.C1Excel;

namespace MODBUS_config
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static reference to a form instance; MainForm_Closing reaches the serial port list
		/// through it.
		/// </summary>
		public static MainForm MForm = null;


/// <summary>
/// Asks for confirmation and then runs the coefficient check synchronously on the UI thread; the
/// result string goes to CalText, a message box and the log.
/// </summary>
private void VERIFY_CLB_Click(object sender, System.EventArgs e)
{
	if(MessageBox.Show(Constants.MsgVerify,Constants.WarningCaption,MessageBoxButtons.YesNo) == DialogResult.No) return;
	if(LastDevTab == null)
	{
		AddLogMsg(Constants.ErrReadDef);
		return;
	}
	Dev_4019_Class Dev = LastDevTab.Tag as Dev_4019_Class;
	CalText.Text = "Идёт процесс проверки коэффициентов...";
	// Refresh repaints the label at once, because the form cannot repaint until the blocking
	// GoVERIFY_CLB call returns.
	CalText.Refresh();
	string res = Dev.GoVERIFY_CLB();
	CalText.Text = res;
	MessageBox.Show(res,Constants.WarningCaption,MessageBoxButtons.OK);
	AddLogMsg(res);
}

/// <summary>
/// Same confirm-and-run sequence as the verify handler, followed by a re-read of the channel table
/// so that the restored values appear in the grid.
/// </summary>
private void RESTORE_CLB_Click(object sender, System.EventArgs e)
{
	if(MessageBox.Show(Constants.MsgRestore,Constants.WarningCaption,MessageBoxButtons.YesNo) == DialogResult.No) return;
	if(LastDevTab == null)
	{
		AddLogMsg(Constants.ErrReadDef);
		return;
	}
	Dev_4019_Class Dev = LastDevTab.Tag as Dev_4019_Class;
	CalText.Text = "Идёт процесс восстановления коэффициентов...";
	CalText.Refresh();
	string res = Dev.GoRESTORE_CLB();
	CalText.Text = res;
	// The grid is refreshed only when ExchangeThread returns true after running
	// Read4019ChannalsTab.
	if(ExchangeThread(new ThreadStart(this.Read4019ChannalsTab))) this.ReFresh4019ChannalGridTab();
	CalText.Text = res;
	MessageBox.Show(res,Constants.WarningCaption,MessageBoxButtons.OK);
	AddLogMsg(res);
}

/// <summary>
/// The toolbar is hidden first, so any page except index 2 leaves it hidden.
/// </summary>
private void Param4019tab_SelectedIndexChanged(object sender, System.EventArgs e)
{
	uToolbars.Toolbars["GraphikTools"].Visible = false;
	if(Param4019tab.SelectedIndex == 2) uToolbars.Toolbars["GraphikTools"].Visible = true;
}

private void TEXT4019WrBtn_Click(object sender, System.EventArgs e)
{
	if(LastDevTab == null)
	{
		AddLogMsg(Constants.ErrReadDef);
		return;
	}
	Dev_4019_Class Dev = LastDevTab.Tag as Dev_4019_Class;
	string TextStr = TEXT4019Edit.Text;
	TextStr = TextStr.Trim();
	// Trims the text and then cuts it to at most 16 characters; a 20-character entry keeps its
	// first 16.
	if(TextStr.Length > 16) TextStr = TextStr.Substring(0,16);
	string res = Dev.TEXTWrite(TextStr);
	// An empty result from TEXTWrite counts as success and is shown as "Ok"; any other text is
	// shown as returned.
	if (res == "") res = "Ok";
	MessageBox.Show(res,Constants.WarningCaption,MessageBoxButtons.OK);
	AddLogMsg(res);
}

/// <summary>
/// Rebuilds the whole ExchangeEnable byte from all eight check boxes, with ch1 as bit 0 up to ch8
/// as bit 7, then sends it to the device. For example, ch1 and ch3 checked with the rest clear
/// gives 0x05.
/// </summary>
private void ch1_CheckedChanged(object sender, System.EventArgs e)
{
	if(LastDevTab == null)
	{
		AddLogMsg(Constants.ErrReadDef);
		return;
	}
	Dev_4019_Class Dev = LastDevTab.Tag as Dev_4019_Class;
	// Each line sets or clears only its own bit, so the order of the lines does not matter; the
	// byte cast is needed because the bit operators produce int.
	Dev.ExchangeEnable = (byte)(ch1.Checked ? Dev.ExchangeEnable|0x01 : Dev.ExchangeEnable&~0x01);
	Dev.ExchangeEnable = (byte)(ch2.Checked ? Dev.ExchangeEnable|0x02 : Dev.ExchangeEnable&~0x02);
	Dev.ExchangeEnable = (byte)(ch3.Checked ? Dev.ExchangeEnable|0x04 : Dev.ExchangeEnable&~0x04);
	Dev.ExchangeEnable = (byte)(ch4.Checked ? Dev.ExchangeEnable|0x08 : Dev.ExchangeEnable&~0x08);
	Dev.ExchangeEnable = (byte)(ch5.Checked ? Dev.ExchangeEnable|0x10 : Dev.ExchangeEnable&~0x10);
	Dev.ExchangeEnable = (byte)(ch6.Checked ? Dev.ExchangeEnable|0x20 : Dev.ExchangeEnable&~0x20);
	Dev.ExchangeEnable = (byte)(ch7.Checked ? Dev.ExchangeEnable|0x40 : Dev.ExchangeEnable&~0x40);
	Dev.ExchangeEnable = (byte)(ch8.Checked ? Dev.ExchangeEnable|0x80 : Dev.ExchangeEnable&~0x80);
	Dev.SetExchangeEnable();
}

		/// <summary>
		/// Makes the "4060" tab the current device tab and stores the device in its Tag before
		/// showing and selecting it.
		/// </summary>
		private void ReFresh4060(DevBaseClass Dev)
		{
			UltraTab Tab = GeneralTabs.Tabs["4060"];
				LastDevTab = Tab;
				LastDevTab.Tag = Dev;
				Tab.Visible = true;
				Tab.Selected = true;
		}

		/// <summary>
		/// Alternates the icon on each tick: a shown icon is cleared, and an empty one is filled
		/// only while Processing is true. When Processing turns false, the icon stays off after the
		/// next tick.
		/// </summary>
		private void timer500_Tick(object sender, System.EventArgs e)
		{
			if(prBlink.Icon != null)
			{
				prBlink.Icon = null;
				return;
			}
			if(Processing) prBlink.Icon = BlinkIco;
		}

/// <summary>
/// Dispatches toolbar clicks by tool key. Help, about, project, log and exchange keys return early.
/// The remaining keys are chart tools and need a device tab.
/// </summary>
private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
{
	Dev_Universal_Class Dev = null;
	if(e.Tool.Key == "HelpmenuBtn")
	{
		// The help file is opened only if it exists in the application directory.
		if(File.Exists(Constants.ApplicationDIR+"\\HART.hlp"))
			System.Diagnostics.Process.Start(Constants.ApplicationDIR+"\\HART.hlp");
		return;
	}
	if(e.Tool.Key == "AboutMBtn")
	{
		AboutWindow.Show("Copyright © 2009 НПП 'ВЕКТОР' by Ivan Petrov\n ver. 1.05.0068, date 04.10.2010");
		return;
	}
	if(e.Tool.Key == "SaveBtn")
	{
		if(LastDevTab == null)
		{
			AddLogMsg(Constants.WarningCaption+" "+Constants.SaveSetErrText);
			MessageBox.Show(Constants.SaveSetErrText,Constants.WarningCaption,MessageBoxButtons.OK);
			return;
		}
		// The default project file name is the device's Name in the application directory with the
		// .prj extension.
		Dev = LastDevTab.Tag as Dev_Universal_Class;
		SaveFileDialog.Filter = "Project (*.prj)|*.prj";
		SaveFileDialog.DefaultExt = "xls";
		SaveFileDialog.FileName = Constants.ApplicationDIR+"\\"+Dev.Name+".prj";
		SaveFileDialog.OverwritePrompt = true;
		SaveFileDialog.CheckPathExists = true;
		SaveFileDialog.RestoreDirectory = false;
		SaveFileDialog.ValidateNames = true;
		if(SaveFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			Dev.SaveToFile(SaveFileDialog.FileName);
		}
		return;
	}
	if(e.Tool.Key == "LoadBtn")
	{
		if(LastDevTab == null)
		{
			AddLogMsg(Constants.WarningCaption+" "+Constants.OpenSetErrText);
			MessageBox.Show(Constants.OpenSetErrText,Constants.WarningCaption,MessageBoxButtons.OK);
			return;
		}
		Dev = LastDevTab.Tag as Dev_Universal_Class;
		OpenFileDialog.Filter = "Project (*.prj)|*.prj";
		OpenFileDialog.DefaultExt = "xls";
		OpenFileDialog.FileName = Constants.ApplicationDIR+"\\"+Dev.Name+".prj";
		OpenFileDialog.CheckPathExists = true;
		OpenFileDialog.RestoreDirectory = false;
		OpenFileDialog.ValidateNames = true;
		if(OpenFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			Dev.LoadFile(OpenFileDialog.FileName);
			// The channel view is rebuilt from the loaded project.
			ReFreshChannalsTab(Dev);
		}
		return;
	}
	if(e.Tool.Key == "LOGTool")
	{
		LogPropWindow.ShowForm();
		return;
	}
	if(e.Tool.Key == "StartStopMBtn")// кнопка Start/End в верхней панели
	{
		if(LastDevTab == null)
		{
			AddLogMsg(Constants.WarningCaption+" "+Constants.OpenSetErrText);
			MessageBox.Show(Constants.OpenSetErrText,Constants.WarningCaption,MessageBoxButtons.OK);
			return;
		}
		Dev = LastDevTab.Tag as Dev_Universal_Class;
		// The button caption serves as the exchange state: "Обмен" means idle, so the click starts
		// an exchange, and any other caption stops it.
		if(ExchangeDevBtn.Text == "Обмен")
		{
			try
			{
				Dev.StopEx = false;
				OprPeriodDev.Enabled = false;
				// The period is clamped to 0..100 and then multiplied by 1000, so 2.5 becomes an
				// ExPeriod of 2500.
				if((double)OprPeriodDev.Value > 100) OprPeriodDev.Value = 100d;
				if((double)OprPeriodDev.Value < 0) OprPeriodDev.Value = 0;
				Dev.ExPeriod = (int)((double)OprPeriodDev.Value*1000);
				Dev.StartExchange(new Dev_Universal_Class.AfterThread(AfterThread));
				// While the exchange runs, the grid timer is enabled and the tree is disabled.
				TimerGrid.Enabled = true;
				Tree.Enabled = false;
				ExchangeDevBtn.Text = "Стоп";
				ExchangeDevBtn.Appearance = ExchangeBtn.Appearances["StopAppearance"];
			}
			catch(Exception err)
			{
				// On failure the button and the period stay in their start state, so the user can try again.
				ExchangeDevBtn.Text = "Обмен";
				OprPeriodDev.Enabled = true;
				AddLogMsg("Start exchange error:  "+err.Message);
			}
		}
		else //user stop
		{
			try
			{
				// Sets StopEx and waits up to 5000 ms for the thread. The reference is cleared
				// whether or not Join returned within that time.
				if(Dev.ExchangeThread != null && Dev.ExchangeThread.IsAlive)
				{
					Dev.StopEx = true;
					Dev.ExchangeThread.Join(5000);
					Dev.ExchangeThread = null;
				}
			}
			catch(Exception err)
			{
				AddLogMsg("Stop exchange rror:  "+err.Message);
			}
		}
		return;
	}
	if(LastDevTab == null) return;
	// Tool is null for tools that are not state buttons; only the branches that read Checked use
	// it.
	Infragistics.Win.UltraWinToolbars.StateButtonTool Tool = e.Tool as Infragistics.Win.UltraWinToolbars.StateButtonTool;
	C1Chart Chart;
	// 4019 devices draw on SuperChart, and all other devices draw on uniChart.
	if(LastDevTab.Tag is Dev_4019_Class) Chart = SuperChart;
	else Chart = uniChart;
	if(e.Tool.Key == "AntiAliasTool")
	{
		Chart.UseAntiAliasedGraphics = Tool.Checked;
		return;
	}
	if (e.Tool.Key == "LegendTool")
	{
		Chart.Legend.Visible = Tool.Checked;
		return;
	}

	if (e.Tool.Key == "sAlignVisTool")
	{
		Chart.ChartArea.Inverted = Tool.Checked;
		return;
	}
	// Zoom, square zoom and pan are mutually exclusive: checking one unchecks the other two. The
	// checked tool's action index gets Keys.None, so it runs on a plain drag, and unchecking
	// restores the default map of action 0 None, 1 Control, 2 Shift, 3 Alt.
	if (e.Tool.Key == "ZoomingTool")
	{
		if (Tool.Checked)
		{
			(uToolbars.Tools["SqZoomTool"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
			(uToolbars.Tools["PanTool"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
			Chart.Interaction.Actions[0].Modifier = Keys.Control;
			Chart.Interaction.Actions[1].Modifier = Keys.None;
			Chart.Interaction.Actions[2].Modifier = Keys.Shift;
			Chart.Interaction.Actions[3].Modifier = Keys.Alt;
		}
		else
		{
			Chart.Interaction.Actions[0].Modifier = Keys.None;
			Chart.Interaction.Actions[1].Modifier = Keys.Control;
			Chart.Interaction.Actions[2].Modifier = Keys.Shift;
			Chart.Interaction.Actions[3].Modifier = Keys.Alt;
		}
	}
	if (e.Tool.Key == "SqZoomTool")
	{
		if (Tool.Checked)
		{
			(uToolbars.Tools["ZoomingTool"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
			(uToolbars.Tools["PanTool"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
			Chart.Interaction.Actions[0].Modifier = Keys.Alt;
			Chart.Interaction.Actions[1].Modifier = Keys.Control;
			Chart.Interaction.Actions[2].Modifier = Keys.Shift;
			Chart.Interaction.Actions[3].Modifier = Keys.None;
		}
		else
		{
			Chart.Interaction.Actions[0].Modifier = Keys.None;
			Chart.Interaction.Actions[1].Modifier = Keys.Control;
			Chart.Interaction.Actions[2].Modifier = Keys.Shift;
			Chart.Interaction.Actions[3].Modifier = Keys.Alt;
		}
	}
	if (e.Tool.Key == "PanTool")
	{
		if (Tool.Checked)
		{
			(uToolbars.Tools["ZoomingTool"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
			(uToolbars.Tools["SqZoomTool"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
			Chart.Interaction.Actions[0].Modifier = Keys.Shift;
			Chart.Interaction.Actions[1].Modifier = Keys.Control;
			Chart.Interaction.Actions[2].Modifier = Keys.None;
			Chart.Interaction.Actions[3].Modifier = Keys.Alt;
		}
		else
		{
			Chart.Interaction.Actions[0].Modifier = Keys.None;
			Chart.Interaction.Actions[1].Modifier = Keys.Control;
			Chart.Interaction.Actions[2].Modifier = Keys.Shift;
			Chart.Interaction.Actions[3].Modifier = Keys.Alt;
		}
	}
	// SuperZoomAll returns both axes to automatic limits, which undoes any zoom or pan.
	if (e.Tool.Key == "sZoomAllTool")
	{
		SuperZoomAll(Chart);
		return;
	}
	if (e.Tool.Key == "XautoMaxtool")
	{
		Chart.ChartArea.AxisX.AutoMax = true;
		return;
	}
	if (e.Tool.Key == "ClearAllSeriesTool")
	{
		if(LastDevTab == null) return;
		// Clears the stored series data on whichever device class the tab holds.
		if(LastDevTab.Tag is Dev_4019_Class) (LastDevTab.Tag as Dev_4019_Class).ClearAllDates();
		else (LastDevTab.Tag as Dev_Universal_Class).ClearAllDates();
		return;
	}
	if (e.Tool.Key == "ImageFileTool")
	{
		SaveToFileGraph(Chart);
	}
}

		/// <summary>
		/// Setting all four Auto flags lets the chart recompute its ranges from the data.
		/// </summary>
		private void SuperZoomAll(C1Chart Chart)
		{
			Chart.ChartArea.AxisX.AutoMax = true;
			Chart.ChartArea.AxisX.AutoMin = true;
			Chart.ChartArea.AxisY.AutoMax = true;
			Chart.ChartArea.AxisY.AutoMin = true;
		}

		/// <summary>
		/// The chosen file type comes from the dialog's FilterIndex and not from the extension
		/// typed by the user.
		/// </summary>
		private void SaveToFileGraph(C1Chart Chart)
		{
			SaveFileDialog.InitialDirectory = "C:";
			SaveFileDialog.Filter = "Bitmap (*.bmp)|*.bmp|EMF Enhanced Metafile Format (*.emf)|*.emf|Graphics Interchange Format (*.gif)|*.gif|Joint Photographic Experts Group (*.jpg)|*.jpg|W3C Portable Network Graphics (*.png)|*.png";
			SaveFileDialog.DefaultExt = "bmp";
			SaveFileDialog.FileName = "image1";
			SaveFileDialog.OverwritePrompt = true;
			SaveFileDialog.CheckPathExists = true;
			SaveFileDialog.RestoreDirectory=false;
			SaveFileDialog.ValidateNames = true;
			if(SaveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				Chart.SaveImage(SaveFileDialog.FileName, getImageFormatFromDlg(SaveFileDialog.FilterIndex));
			}
		}

		/// <summary>
		/// FilterIndex is 1-based and follows the filter order in SaveToFileGraph; any other index
		/// falls back to Bmp.
		/// </summary>
		private System.Drawing.Imaging.ImageFormat getImageFormatFromDlg(int index)
		{
			switch(index)
			{
				case 1:
					return System.Drawing.Imaging.ImageFormat.Bmp;
				case 2:
					return System.Drawing.Imaging.ImageFormat.Emf;
				case 3:
					return System.Drawing.Imaging.ImageFormat.Gif;
				case 4:
					return System.Drawing.Imaging.ImageFormat.Jpeg;
				case 5:
					return System.Drawing.Imaging.ImageFormat.Png;
			}
			return System.Drawing.Imaging.ImageFormat.Bmp;
		}

/// <summary>
/// Converts the pointer position into data coordinates of the first chart group. X is read as an
/// OLE Automation date and Y is rounded to 5 places, so 3.1415926 shows as 3.14159. Any exception,
/// such as a chart without a group or label, is swallowed so that mouse movement never raises an
/// error.
/// </summary>
private void SuperChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
{
	try
	{
		C1Chart Chart = sender as C1Chart;
		double x = 0;
		double y = 0;
		Chart.ChartGroups[0].CoordToDataCoord(e.X, e.Y, ref x, ref y);
		DateTime Dt = DateTime.FromOADate(x);
		string strDate = Dt.ToString("dd.MM.yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo)+
						"  "+Dt.ToString("T", System.Globalization.DateTimeFormatInfo.InvariantInfo);
		Chart.ChartLabels[0].Text = "Значение: "+Math.Round(y,5).ToString()+"\n"+"Время: "+strDate;
	}
	catch{}
}

private void Param40XXtab_SelectedIndexChanged(object sender, System.EventArgs e)
{
	if(Param40XXtab.SelectedIndex == 2) uToolbars.Toolbars["GraphikTools"].Visible = true;
	else uToolbars.Toolbars["GraphikTools"].Visible = false;
}

/// <summary>
/// A null tab is ignored, and COMsettings hides the chart toolbar. For any other tab, "4019" checks
/// Param4019tab and every other key checks Param40XXtab for index 2.
/// </summary>
private void GeneralTabs_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
{
	if(e.Tab == null) return;
	if(e.Tab.Key == "COMsettings")
	{
		uToolbars.Toolbars["GraphikTools"].Visible = false;
		return;
	}
	uToolbars.Toolbars["MajorBtnToolbar"].Visible = true;
	if((e.Tab.Key == "4019" ? Param4019tab.SelectedIndex : Param40XXtab.SelectedIndex) == 2) uToolbars.Toolbars["GraphikTools"].Visible = true;
	else uToolbars.Toolbars["GraphikTools"].Visible = false;
}

		/// <summary>
		/// Sets StopEx on every device of every serial port so that their exchange loops can end;
		/// the threads are not joined here.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			foreach(SerialPortClass Port in MForm.SerialPorts)
				foreach(DevBaseClass Dev in Port.Device) Dev.StopEx = true;
		}
	}
}
