/*
 * Dialog for editing three logging settings held in Constants: the log file path, whether logging
 * is on, and the log length in lines. ShowForm copies the current settings into the controls and
 * then shows the form modally. The browse button only changes the path shown in the label. OK
 * writes all three values back to Constants and closes, while Cancel closes without writing, so
 * edits take effect only through OKbtn_Click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MODBUS_config
{
	public class LogForm : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraButton FileDialogBtn;
		private System.Windows.Forms.Label FilenameLbl;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.CheckBox SaveChk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.SaveFileDialog SaveFileDialog;
		/// <summary>
		/// Limited to 10..1000 in steps of 10, starting at 10, by InitializeComponent.
		/// </summary>
		private System.Windows.Forms.NumericUpDown LOGLength;
		private Infragistics.Win.Misc.UltraButton OKbtn;
		private Infragistics.Win.Misc.UltraButton CancelBtn;
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

		//------------------------------------------
		// Function: 	LogForm
		// Purpose:		constructor
		// Parameters:	none
		// Returns:     none
		//------------------------------------------
		public LogForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//------------------------------------------
		// Function: 	Dispose
		// Purpose:		release resources
		// Parameters:	disposing
		// Returns:     none
		//------------------------------------------
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, managed members are not touched.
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
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance("Red appearance", 8286696);
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance("DefaultApp", 8320375);
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance("Red appearance", 8286696);
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance("DefaultApp", 8320375);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance("Red appearance", 8286696);
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance("DefaultApp", 8320375);
			this.FileDialogBtn = new Infragistics.Win.Misc.UltraButton();
			this.FilenameLbl = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.SaveChk = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.LOGLength = new System.Windows.Forms.NumericUpDown();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.OKbtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.LOGLength)).BeginInit();
			this.SuspendLayout();
			// 
			// FileDialogBtn
			// 
			appearance22.BackColor = System.Drawing.Color.White;
			appearance22.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance22.FontData.BoldAsString = "True";
			this.FileDialogBtn.Appearance = appearance22;
			appearance27.BackColor = System.Drawing.Color.White;
			appearance27.BackColor2 = System.Drawing.Color.Red;
			appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance27.FontData.BoldAsString = "True";
			appearance28.BackColor = System.Drawing.Color.White;
			appearance28.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance28.FontData.BoldAsString = "True";
			this.FileDialogBtn.Appearances.Add(appearance27);
			this.FileDialogBtn.Appearances.Add(appearance28);
			this.FileDialogBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.FileDialogBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FileDialogBtn.Location = new System.Drawing.Point(560, 16);
			this.FileDialogBtn.Name = "FileDialogBtn";
			this.FileDialogBtn.Size = new System.Drawing.Size(136, 23);
			this.FileDialogBtn.TabIndex = 51;
			this.FileDialogBtn.Text = "<< Изменить";
			this.FileDialogBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.FileDialogBtn.Click += new System.EventHandler(this.FileDialogBtn_Click);
			// 
			// FilenameLbl
			// 
			this.FilenameLbl.Location = new System.Drawing.Point(112, 16);
			this.FilenameLbl.Name = "FilenameLbl";
			this.FilenameLbl.Size = new System.Drawing.Size(440, 23);
			this.FilenameLbl.TabIndex = 50;
			this.FilenameLbl.Text = "C:\\";
			this.FilenameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(8, 16);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(104, 23);
			this.label25.TabIndex = 49;
			this.label25.Text = "Файл протокола:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SaveChk
			// 
			this.SaveChk.Location = new System.Drawing.Point(8, 48);
			this.SaveChk.Name = "SaveChk";
			this.SaveChk.Size = new System.Drawing.Size(248, 24);
			this.SaveChk.TabIndex = 48;
			this.SaveChk.Text = "Сохранять команды обмена в файл";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 53;
			this.label1.Text = "Длина файла";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(216, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 54;
			this.label2.Text = "строк";
			// 
			// LOGLength
			// 
			this.LOGLength.Increment = new System.Decimal(new int[] {
																		10,
																		0,
																		0,
																		0});
			this.LOGLength.Location = new System.Drawing.Point(104, 76);
			this.LOGLength.Maximum = new System.Decimal(new int[] {
																	  1000,
																	  0,
																	  0,
																	  0});
			this.LOGLength.Minimum = new System.Decimal(new int[] {
																	  10,
																	  0,
																	  0,
																	  0});
			this.LOGLength.Name = "LOGLength";
			this.LOGLength.Size = new System.Drawing.Size(96, 20);
			this.LOGLength.TabIndex = 55;
			this.LOGLength.Value = new System.Decimal(new int[] {
																	10,
																	0,
																	0,
																	0});
			// 
			// OKbtn
			// 
			appearance23.BackColor = System.Drawing.Color.White;
			appearance23.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance23.FontData.BoldAsString = "True";
			this.OKbtn.Appearance = appearance23;
			appearance31.BackColor = System.Drawing.Color.White;
			appearance31.BackColor2 = System.Drawing.Color.Red;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance31.FontData.BoldAsString = "True";
			appearance32.BackColor = System.Drawing.Color.White;
			appearance32.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance32.FontData.BoldAsString = "True";
			this.OKbtn.Appearances.Add(appearance31);
			this.OKbtn.Appearances.Add(appearance32);
			this.OKbtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.OKbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OKbtn.Location = new System.Drawing.Point(176, 104);
			this.OKbtn.Name = "OKbtn";
			this.OKbtn.Size = new System.Drawing.Size(136, 23);
			this.OKbtn.TabIndex = 56;
			this.OKbtn.Text = "Принять";
			this.OKbtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
			// 
			// CancelBtn
			// 
			appearance24.BackColor = System.Drawing.Color.White;
			appearance24.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance24.FontData.BoldAsString = "True";
			this.CancelBtn.Appearance = appearance24;
			appearance29.BackColor = System.Drawing.Color.White;
			appearance29.BackColor2 = System.Drawing.Color.Red;
			appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance29.FontData.BoldAsString = "True";
			appearance30.BackColor = System.Drawing.Color.White;
			appearance30.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance30.FontData.BoldAsString = "True";
			this.CancelBtn.Appearances.Add(appearance29);
			this.CancelBtn.Appearances.Add(appearance30);
			this.CancelBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.CancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CancelBtn.Location = new System.Drawing.Point(400, 104);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(136, 23);
			this.CancelBtn.TabIndex = 57;
			this.CancelBtn.Text = "Отмена";
			this.CancelBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// LogForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(704, 134);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKbtn);
			this.Controls.Add(this.LOGLength);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.FileDialogBtn);
			this.Controls.Add(this.FilenameLbl);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.SaveChk);
			this.Name = "LogForm";
			this.Text = "Протоколирование обмена";
			((System.ComponentModel.ISupportInitialize)(this.LOGLength)).EndInit();
			this.ResumeLayout(false);

		}

		//------------------------------------------
		// Function: 	ShowForm
		// Purpose:		ShowDialog
		// Parameters:	none
		// Returns:     none
		//------------------------------------------
		public void ShowForm()
		{
			this.FilenameLbl.Text = Constants.LOGfile;
			this.SaveChk.Checked = Constants.EnableLOG;
			// NumericUpDown throws if the value is outside 10..1000, so a stored length such as 5
			// fails here before the dialog opens.
			this.LOGLength.Value = Constants.LOGLength;
			ShowDialog();
		}

		//------------------------------------------
		// Function: 	FileDialogBtn_Click
		// Purpose:		FileDialog
		// Parameters:	sender, e
		// Returns:     none
		//------------------------------------------
		private void FileDialogBtn_Click(object sender, System.EventArgs e)
		{
			this.SaveFileDialog.Filter = "LOG Format (*.log)|*.log";
			this.SaveFileDialog.DefaultExt="log";
			// Opens the dialog at the path currently shown, not at the saved setting.
			this.SaveFileDialog.FileName = this.FilenameLbl.Text;
			this.SaveFileDialog.OverwritePrompt = true;
			this.SaveFileDialog.CheckPathExists = true;
			this.SaveFileDialog.RestoreDirectory = false;
			this.SaveFileDialog.ValidateNames = true;
			// If the user cancels, the label keeps its previous path.
			if(SaveFileDialog.ShowDialog(this)==DialogResult.OK)
			{
				this.FilenameLbl.Text = this.SaveFileDialog.FileName;
			}
		}

		//------------------------------------------
		// Function: 	CancelBtn_Click
		// Purpose:		Cancel button
		// Parameters:	sender, e
		// Returns:     none
		//------------------------------------------
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			// Nothing is copied back, so changes made in the form are discarded.
			this.Close();
		}

		//------------------------------------------
		// Function: 	OKbtn_Click
		// Purpose:		OKbtn button
		// Parameters:	sender, e
		// Returns:     none
		//------------------------------------------
		private void OKbtn_Click(object sender, System.EventArgs e)
		{
			Constants.LOGfile = FilenameLbl.Text;
			Constants.EnableLOG = SaveChk.Checked;
			// The control holds a whole number from 10 to 1000, which always fits in an unsigned
			// 32-bit value.
			Constants.LOGLength = Convert.ToUInt32(LOGLength.Value);
			this.Close();
		}

	}
}
