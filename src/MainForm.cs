/*
 * Defines the main window of a MODBUS configuration tool as a Windows Forms form. It holds a tree
 * and explorer bar, a parameter panel, a log list, toolbars, tab pages with COM-port settings and
 * device tabs, charts, grids and timers. It also keeps runtime state: a worker thread reference
 * and its stop flag, the currently selected device, a list of serial ports, a holder for an edited
 * grid value and a busy flag. Field initializers create the About, progress and log forms and load
 * an icon, and they run before the constructor body. The constructor then calls
 * InitializeComponent, and Dispose releases the component container before handing off to the base
 * form.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using C1.Win.C1Chart;
using System.Threading;
using C1.C1Excel;

 

#endregion

namespace MODBUS_config
{
	public partial class MainForm : System.Windows.Forms.Form
	{

        //--------------------------[  ВЕРСИЯ ПРОГРАММЫ ]------------------

        public const string prgVersion = "ver. 1.05.0068";
        /// <summary>
        /// A public constant that sits beside prgVersion, so any class can read it as
        /// MainForm.prgDate, and it cannot change at run time.
        /// </summary>
        public const string prgDate    = "date 04.10.2010";

        //------[ о программе из AboutForm ]--------

        public AboutForm AboutWindow = new AboutForm();

        /// <summary>
        /// None of the control fields from here down to components has an initializer, so each
        /// starts as null. The constructor's only step is InitializeComponent, so code that touches
        /// a control before that call returns would get a null reference.
        /// </summary>
        private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel ParamPnl;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel LogPnl;
		private System.Windows.Forms.Panel SettingsPnl;
		private System.Windows.Forms.ListBox LogList;
		/// <summary>
		/// Tree is an Infragistics UltraExplorerBar, not a TreeView, so its items are reached
		/// through that library's groups and items API.
		/// </summary>
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar Tree;
		/// <summary>
		/// The toolbars manager places its toolbars into the four dock-area fields below, one for
		/// each edge of the form.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager uToolbars;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
        private System.Windows.Forms.ImageList TreeimageList;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl COMsettingsTab;
		private Infragistics.Win.Misc.UltraButton ResetBtn;
		private System.Windows.Forms.ComboBox StopBitCombo;
		private System.Windows.Forms.Label StopBitLbl;
		private System.Windows.Forms.ComboBox ParityCombo;
		private System.Windows.Forms.Label ParityLbl;
		private System.Windows.Forms.ComboBox BaudCombo;
		private System.Windows.Forms.Label BaudLbl;
        /// <summary>
        /// The outer Infragistics tab control. COMsettingsTab, EL4019Tab and the
        /// UltraTabPageControl fields are its pages, which is separate from the nested
        /// System.Windows.Forms TabControl fields such as Param4019tab.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl GeneralTabs;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraButton SearchDev;
        private System.Windows.Forms.NumericUpDown AddrLo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown AddrHi;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl EL4019Tab;
		private System.Windows.Forms.ListBox SearchList;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.StatusBarPanel Ucount;
        private System.Windows.Forms.StatusBarPanel ProtocolPnl;
        private System.Windows.Forms.StatusBarPanel prBlink;
        private System.Windows.Forms.StatusBarPanel versionPnl;
        private System.Windows.Forms.Timer timer500;
        private System.Windows.Forms.TabControl Param4019tab;
        private System.Windows.Forms.TabPage ValuesTab;
        private System.Windows.Forms.TabPage ConnectTab;
        private System.Windows.Forms.Panel TreePanel;
        /// <summary>
        /// Despite the Panel-style name, TreePnl is a C1FlexGrid, and so are TreeXXPnl, GraphGrid,
        /// OTKgrid and AdjusteRgrid further down.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid TreePnl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox WrModeCheckBox;
        private System.Windows.Forms.TabPage GraphTab;
        private Infragistics.Win.Misc.UltraButton ExchangeBtn;
        private System.Windows.Forms.GroupBox CalibGroup;
        private System.Windows.Forms.ComboBox ChannelBox;
        private Infragistics.Win.Misc.UltraButton ClbOffsetBtn;
        private Infragistics.Win.Misc.UltraButton ClbSpanBtn;
        private Infragistics.Win.Misc.UltraButton ClbRCompBtn;
        private System.Windows.Forms.TextBox ClbOffsetText;
        private System.Windows.Forms.TextBox ClbSpanText;
        private System.Windows.Forms.TextBox ClbRCompText;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// A System.Windows.Forms timer raises Tick on the UI thread, as do timer500 and TimerGrid.
		/// Their handlers can therefore update controls directly, which code running on
		/// ReadWriteThread cannot do.
		/// </summary>
		private System.Windows.Forms.Timer timer4019Ex;
		private System.Windows.Forms.NumericUpDown NambAverage;
        private System.Windows.Forms.TabPage OTKtab;
        private Infragistics.Win.Misc.UltraButton RdHiden4019btn;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox SaveClb4019text;
        private Infragistics.Win.Misc.UltraButton SaveCLB4019Btn;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraButton OTK4019Write;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker Date4019Edit;
        /// <summary>
        /// SuperChart and uniChart are two separate C1Chart instances, so series added to one do
        /// not appear in the other.
        /// </summary>
        private C1.Win.C1Chart.C1Chart SuperChart;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
		private Infragistics.Win.Misc.UltraButton ReFresh4019GridBtn;
		private Infragistics.Win.Misc.UltraButton wrNalad4019Btn;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// A C1Excel workbook component, an in-memory workbook object rather than a visible
        /// control.
        /// </summary>
        private C1.C1Excel.C1XLBook c1XLBook1;
        private System.Windows.Forms.TabControl Param40XXtab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private C1.Win.C1FlexGrid.C1FlexGrid TreeXXPnl;

        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox Init4019text;
        private Infragistics.Win.Misc.UltraButton Init4019Btn;
        private System.Windows.Forms.Label label39;
        private Infragistics.Win.Misc.UltraButton LATCH;
        private Infragistics.Win.Misc.UltraButton RESTORE_CLB;
        private Infragistics.Win.Misc.UltraButton VERIFY_CLB;
        private Infragistics.Win.Misc.UltraButton DEFAULT_SET;
        private System.Windows.Forms.TextBox CalText;
        private C1.Win.C1Input.C1NumericEdit OffsetRComp14019;
        private C1.Win.C1Input.C1NumericEdit OffsetRComp24019;
        private C1.Win.C1Input.C1NumericEdit dTdelayCh4019;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// ch1 to ch8 are eight separate CheckBox fields, not an array, so any code that walks them
        /// has to name each one.
        /// </summary>
        private System.Windows.Forms.CheckBox ch1;
        private System.Windows.Forms.CheckBox ch2;
        private System.Windows.Forms.CheckBox ch3;
        private System.Windows.Forms.CheckBox ch4;
        private System.Windows.Forms.CheckBox ch5;
        private System.Windows.Forms.CheckBox ch6;
        private System.Windows.Forms.CheckBox ch7;
        private System.Windows.Forms.CheckBox ch8;
        private C1.Win.C1Input.C1NumericEdit OprPeriod;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.Misc.UltraButton TEXTWrBtn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TEXTEdit;
        private System.Windows.Forms.Label label40;
        private Infragistics.Win.Misc.UltraButton RESETdev;
        private Infragistics.Win.Misc.UltraButton BLINKdev;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VarEdit;
        private System.Windows.Forms.Label label37;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ModelEdit;
        private Infragistics.Win.Misc.UltraButton RdIdentifybtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label InitDevLbl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox Protocoltype;
        private Infragistics.Win.Misc.UltraButton WrExBtn;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox ParityDevCombo;
        private System.Windows.Forms.ComboBox BoudCombo;
        private System.Windows.Forms.NumericUpDown Addressedit;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SerialEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VerHardEdit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TypeEdit;
        private System.Windows.Forms.DateTimePicker Date;
        private Infragistics.Win.Misc.UltraButton TEXT4019WrBtn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TEXT4019Edit;
        private System.Windows.Forms.Label label20;
        private Infragistics.Win.Misc.UltraButton RESET;
        private Infragistics.Win.Misc.UltraButton BLINK;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Var4019Edit;
        private System.Windows.Forms.Label label22;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Model4019Edit;
        private Infragistics.Win.Misc.UltraButton RdIdentify4019btn;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label InitLbl;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox Protocol4019type;
        private Infragistics.Win.Misc.UltraButton WrEx4019Btn;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox Parity4019Combo;
        private System.Windows.Forms.ComboBox Boud4019Combo;
        private System.Windows.Forms.NumericUpDown Address4019edit;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Serial4019Edit;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VerHard4019Edit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VerSoft4019Edit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Type4019Edit;
        private System.Windows.Forms.DateTimePicker Date4019;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor VerSoftEdit;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.Misc.UltraButton ReFreshGridBtn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox CalTextEdit;
        private Infragistics.Win.Misc.UltraButton DEFAULT_SETbtn;
        private Infragistics.Win.Misc.UltraButton VERIFY_CLBbtn;
        private Infragistics.Win.Misc.UltraButton RESTORE_CLBbtn;
        private C1.Win.C1Input.C1NumericEdit OprPeriodDev;
        private System.Windows.Forms.Timer TimerGrid;
        private Infragistics.Win.Misc.UltraButton ExchangeDevBtn;
        private Infragistics.Win.Misc.UltraButton RdHidenbtn;
        private Infragistics.Win.Misc.UltraButton OTKWrite;
        private System.Windows.Forms.DateTimePicker DateEdit;
        private C1.Win.C1Chart.C1Chart uniChart;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1FlexGrid.C1FlexGrid GraphGrid;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ImageList PensColorList;
        private C1.Win.C1Input.C1NumericEdit SN4019Edit;
        private C1.Win.C1Input.C1NumericEdit SNEdit;
        private C1.Win.C1FlexGrid.C1FlexGrid OTKgrid;
        private System.Windows.Forms.TabPage OTKpage;
        private System.Windows.Forms.TabPage AdjusterPage;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox InitText;
        private Infragistics.Win.Misc.UltraButton InitAll_Btn;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox SaveClbText;
        private Infragistics.Win.Misc.UltraButton SaveClb_Btn;
        private System.Windows.Forms.Label label35;
        private C1.Win.C1FlexGrid.C1FlexGrid AdjusteRgrid;
        private Infragistics.Win.Misc.UltraButton RdHiden2btn;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private Infragistics.Win.Misc.UltraButton WrParamBtn;
        private System.Windows.Forms.PictureBox pictureBox;
        /// <summary>
        /// The designer container. Dispose below releases it along with everything that was added
        /// to it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created when the form is constructed and exposed publicly, so other classes can reach
        /// the progress window through the MainForm instance.
        /// </summary>
        public ProgressForm Progress   = new ProgressForm();

        /// <summary>
        /// Stays null until a thread object is assigned. Code that checks or joins it must allow
        /// for the null case.
        /// </summary>
        private System.Threading.Thread ReadWriteThread = null;
        /// <summary>
        /// Starts false. As a plain instance field it can be read by any MainForm method, including
        /// one running on ReadWriteThread.
        /// </summary>
        private bool StopRW = false;

        /// <summary>
        /// Like AboutWindow and Progress, this log form is built once per MainForm, at
        /// field-initialization time, and not on demand.
        /// </summary>
        private LogForm LogPropWindow = new LogForm();

        /// <summary>
        /// Starts null, so the first use has no earlier device tab to compare against.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTab LastDevTab = null;

        /// <summary>
        /// A public, non-generic ArrayList that starts empty. It stores plain objects, so readers
        /// have to cast each element back to its real type.
        /// </summary>
        public System.Collections.ArrayList SerialPorts = new ArrayList();

        /// <summary>
        /// Null until a device is chosen. Any member access on it needs a null check or must come
        /// after the assignment.
        /// </summary>
        public DevBaseClass CurrentDevice = null;


        /// <summary>
        /// Initialized to a fresh object rather than null, so it is never null until reassigned. An
        /// Equals comparison against this starting value is false for any other value.
        /// </summary>
        private object GridEditedValue = new object();

        /// <summary>
        /// Starts false. Being a plain field, it is shared by every MainForm method that reads or
        /// writes it.
        /// </summary>
        private bool Processing = false;

        /// <summary>
        /// Loaded by a field initializer, before the constructor body runs. The relative path is
        /// resolved against the process working directory, and if the file cannot be opened the
        /// Icon constructor throws, so the form is never created.
        /// </summary>
        private System.Drawing.Icon BlinkIco = new Icon(@"Control Panel.ico");

		/// <summary>
		/// Apart from the field initializers above, the constructor's only work is the
		/// InitializeComponent call.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True when called through Dispose() rather than from a finalizer. Only then is it
            // correct to release other managed objects such as the container.
            if (disposing)
            {
                // components stays null if it was never assigned, so the check avoids a
                // NullReferenceException during teardown.
                if (components != null)
                {
                    // Disposes every component registered in the container in a single call.
                    components.Dispose();
                }
            }

            // Always runs, whatever the value of disposing. The base Form releases the window
            // handle and disposes the child controls, so skipping this call would leak them.
            base.Dispose(disposing);
        }
	}
}
