using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MODBUS_config
{
	/// <summary>
	/// Modal progress window. The caller reads DialogResult after ShowDialog returns: Cancel means
	/// the user broke off the operation, Abort means an error message was acknowledged.
	/// </summary>
	public class ProgressForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label InfoLabel;
		private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Once set, the single button acknowledges an error instead of cancelling.
		/// </summary>
		private bool			error=false;
		/// <summary>
		/// Created on the program's thread and never shown: Hide, SetProgressValue and SetErrorMsg
		/// called from a worker thread are passed through it to that thread (under Mono a direct
		/// call may leave the dialog open, hang, or race the window's own painting).
		/// </summary>
		private Control			UiThread=new Control();

		//------------------------------------------
		// Function: 	ProgressForm
		// Purpose:		contructor
		// Parameters:	none
		// Returns:     none
		//------------------------------------------
		public ProgressForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			UiThread.CreateControl();
		}

		//------------------------------------------
		// Function: 	Dispose
		// Purpose:		release resources
		// Parameters:	disposing
		// Returns:     none
		//------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		//------------------------------------------
		// Function: 	InitializeComponent
		// Purpose:		Required method for Designer support - do not modify
		//              the contents of this method with the code editor.
		// Parameters:	none
		// Returns:     none
		//------------------------------------------
		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.button1 = new System.Windows.Forms.Button();
			this.InfoLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 32);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(328, 23);
			this.progressBar.TabIndex = 0;
			this.progressBar.Value = 50;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(128, 64);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "Отмена";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// InfoLabel
			// 
			this.InfoLabel.Location = new System.Drawing.Point(8, 8);
			this.InfoLabel.Name = "InfoLabel";
			this.InfoLabel.Size = new System.Drawing.Size(328, 48);
			this.InfoLabel.TabIndex = 2;
			this.InfoLabel.Text = "label1";
			this.InfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ProgressForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(346, 94);
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.InfoLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Progress";
			this.ResumeLayout(false);

		}

		//------------------------------------------
		// Function: 	ShowProgress
		// Purpose:		Show progress window
		// Parameters:	parent, Caption, Text
		// Returns:     none
		//------------------------------------------
		public void ShowProgress(Form parent, string Caption, string Text)
		{
			// Resets the state left by an earlier run, so the same instance can be shown again.
			lock (this)
			{
				error=false;
				progressBar.Value=0;
				progressBar.BringToFront();
				this.Text = Caption;
				this.InfoLabel.Text = Text;
				this.button1.Text = "Отмена";
				this.DialogResult=DialogResult.OK;
			}
			// Blocks until button1_Click hides the form.
			this.ShowDialog(parent);
		}

		//------------------------------------------
		// Function: 	SetProgressValue
		// Purpose:		Set progress value
		// Parameters:	Value 
		// Returns:     none
		//------------------------------------------
		public void SetProgressValue(int Value)
		{
			if(UiThread.InvokeRequired)
			{
				UiThread.BeginInvoke(new Action<int>(SetProgressValue), new object[] {Value});
				return;
			}
			lock (this)
			{
				// ProgressBar.Value throws outside Minimum..Maximum, so values are clamped. With
				// the default 0..100, 150 becomes 100 and -5 becomes 0.
				if(Value >this.progressBar.Maximum)
					Value = this.progressBar.Maximum;
				if(Value < this.progressBar.Minimum)
					Value = this.progressBar.Minimum;
				progressBar.Value=Value;
			}
		}

		//------------------------------------------
		// Function: 	SetErrorMsg
		// Purpose:		Set error message in progress bar
		// Parameters:	Msg
		// Returns:     none
		//------------------------------------------
		public void SetErrorMsg(string Msg)
		{
			if(UiThread.InvokeRequired)
			{
				UiThread.BeginInvoke(new Action<string>(SetErrorMsg), new object[] {Msg});
				return;
			}
			error=true;
			// The label overlaps the bar, so the bar goes behind to let the whole message show.
			// ShowProgress brings it back to the front.
			this.progressBar.SendToBack();
			this.InfoLabel.Text=Msg;
			this.button1.Text="Ok";
		}

		//------------------------------------------
		// Function: 	Hide
		// Purpose:		Hide window, from any thread
		// Parameters:	none
		// Returns:     none
		//------------------------------------------
		public new void Hide()
		{
			if(UiThread.InvokeRequired)
				UiThread.BeginInvoke(new MethodInvoker(base.Hide));
			else
				base.Hide();
		}

		//------------------------------------------
		// Function: 	button1_Click
		// Purpose:		Cancel button
		// Parameters:	sender, e
		// Returns:     none
		//------------------------------------------
		private void button1_Click(object sender, System.EventArgs e)
		{
			lock(this)
			{
				// After an error the window closes without asking. Otherwise answering No leaves
				// the operation running.
				if(error)
				{
					this.DialogResult=DialogResult.Abort;
					this.Hide();
				}
				else
				{
					//------------------
					// ask about
					//------------------
					if(MessageBox.Show(Constants.MsgProcessBreak,Constants.WarningCaption,MessageBoxButtons.YesNo)==DialogResult.Yes)
					{
						this.DialogResult=DialogResult.Cancel;
						this.Hide();
					}
				}
			}
		}

	}
}
