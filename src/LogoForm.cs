/*
 * Borderless, topmost splash window centred on screen. Show(text) sets the info text and displays
 * the window without blocking; nothing here hides or closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MODBUS_config
{
	/// <summary>
	/// Заставка, которая показывается на время запуска программы.
	/// </summary>
	public class LogoForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.Label InfoLabel;

		public LogoForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.NameLabel = new System.Windows.Forms.Label();
			this.InfoLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			this.NameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
			this.NameLabel.Location = new System.Drawing.Point(8, 24);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(424, 40);
			this.NameLabel.Text = "MODBUS config";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// InfoLabel
			// 
			this.InfoLabel.Location = new System.Drawing.Point(8, 80);
			this.InfoLabel.Name = "InfoLabel";
			this.InfoLabel.Size = new System.Drawing.Size(424, 64);
			this.InfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LogoForm
			// 
			this.BackColor = Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(440, 160);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.InfoLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "LogoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		//------------------------------------------
		// Function: 	Show
		// Purpose:		Показать заставку с текстом
		// Parameters:	text
		// Returns:     none
		//------------------------------------------
		public void Show(string text)
		{
			InfoLabel.Text = text;
			// Calls the parameterless Control.Show, so the window is modeless and the call returns
			// at once.
			Show();
			// Цикл сообщений ещё не запущен: прорисовываем заставку сразу
			Application.DoEvents();
		}
	}
}
