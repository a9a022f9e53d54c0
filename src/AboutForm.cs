/*
 * Modal "About" dialog with a fixed border, centred on screen. Show(text) puts the given text
 * under the program name and blocks until the dialog is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MODBUS_config
{
	/// <summary>
	/// Окно "О программе".
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.Label InfoLabel;
		private System.Windows.Forms.Button OkBtn;

		public AboutForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.NameLabel = new System.Windows.Forms.Label();
			this.InfoLabel = new System.Windows.Forms.Label();
			this.OkBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			this.NameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.NameLabel.Location = new System.Drawing.Point(8, 16);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(360, 32);
			this.NameLabel.Text = "MODBUS config";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// InfoLabel
			// 
			this.InfoLabel.Location = new System.Drawing.Point(8, 56);
			this.InfoLabel.Name = "InfoLabel";
			this.InfoLabel.Size = new System.Drawing.Size(360, 48);
			this.InfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// OkBtn
			// 
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Location = new System.Drawing.Point(148, 112);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(80, 23);
			this.OkBtn.Text = "Ok";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.OkBtn;
			this.BackColor = Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(376, 146);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.InfoLabel);
			this.Controls.Add(this.OkBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "О программе";
			this.ResumeLayout(false);
		}

		//------------------------------------------
		// Function: 	Show
		// Purpose:		Показать окно с текстом (до нажатия Ok)
		// Parameters:	text
		// Returns:     none
		//------------------------------------------
		public void Show(string text)
		{
			InfoLabel.Text = text;
			// Blocks until the dialog closes; Ok closes it through its DialogResult, and Enter
			// presses Ok as the AcceptButton.
			ShowDialog();
		}
	}
}
