/*
 * Drives the universal-device tabs of the main form. Worker routines open the device port taken
 * from LastDevTab.Tag and read or write identity, link settings or parameter lists step by step.
 * Each step returns an empty string on success or a message that is logged and counted, while
 * Progress shows how far it has got. The shared StopRW flag is polled between steps to abort, and
 * every worker closes the port and resets StopRW in its finally block. Refresh routines copy the
 * device object's values into form controls and C1FlexGrid grids. Button handlers first require
 * the exchange to be stopped, then start a worker through ExchangeThread and refresh the view only
 * when that returns true.
 */
namespace MODBUS_config
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinToolbars;
	using System.Threading;
	using C1.Win.C1FlexGrid;


	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Функции для thread`ов
		/// <summary>
		/// Reads the device's identity and link settings in a fixed order: init mode, text, type,
		/// baud rate, address, parity, serial number, hardware version, version, software version,
		/// date, protocol. Progress moves from 10 to 90, and finally sets it to 100.
		/// </summary>
		private void ReadExchangeTab()
		{
			// Declared outside the try so the finally block can close the port, but only when a
			// device was actually obtained.
			Dev_Universal_Class uDev = null;

			int iErrCount = 0;  
			string sRdErr = "";
			
			try
			{
				// This early return still runs finally. With no errors counted yet, the progress
				// window is hidden and no error text is shown; the log message is the only trace.
				if (LastDevTab == null)
				{
					AddLogMsg(Constants.ErrReadDef);
					return;
				}

				uDev = LastDevTab.Tag as Dev_Universal_Class;

				if (uDev.ParentPort.OpenPort())
				{				
					// StopRW is cleared only after the port opens, so a stop request made before
					// this point has no effect on this run.
					StopRW = false;	

					sRdErr = uDev.MODE_INITRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					
					Progress.SetProgressValue(10);					
					sRdErr = uDev.TEXTRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					// Abort is checked only after some steps, so the calls between two checks
					// always run as a group. Returning here still goes through finally, which
					// closes the port.
					if (StopRW == true) {return;}
					
					Progress.SetProgressValue(20);
					sRdErr = uDev.TypeRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					
					Progress.SetProgressValue(30);			
					sRdErr = uDev.BAUDRATERead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					sRdErr = uDev.AddressRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					sRdErr = uDev.PARITYRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}

					Progress.SetProgressValue(40);
					sRdErr = uDev.SNRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					if (StopRW == true) {return;}

					Progress.SetProgressValue(50);
					sRdErr = uDev.VER_HARDRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}

					Progress.SetProgressValue(60);			
					sRdErr = uDev.VERRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}

					Progress.SetProgressValue(70);
					sRdErr = uDev.VER_SOFTRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}	
					if (StopRW == true) {return;}

					Progress.SetProgressValue(80);
					sRdErr = uDev.DATERead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					
					Progress.SetProgressValue(90);
					sRdErr = uDev.PROTOCOLRead();
					if (sRdErr != "")
					{
						AddLogMsg(sRdErr);
						iErrCount++;
					}
					if (StopRW == true) {return;}
				}
				else
				{
					// The port did not open; counting an error makes finally show ErrReadParam
					// instead of hiding the progress window.
					ExchangeProgress(0, 247);
					iErrCount++;
				}
			}
			catch(Exception ex)
			{
				// Exceptions are logged but not added to iErrCount, so a run whose only failure is
				// an exception ends with the progress window hidden.
				AddLogMsg("Read thread error:  " + ex.Message);
			}
			finally
			{
				Progress.SetProgressValue(100);
				if (uDev != null) 
					uDev.ParentPort.Close();
				// Reset here so the next operation does not start already aborted.
				StopRW = false;
				if (iErrCount>0)
					Progress.SetErrorMsg(Constants.ErrReadParam);
				else
					Progress.Hide();
			}
		}

		/// <summary>
		/// Writes address, baud-rate index, parity index and protocol index taken from the identity
		/// tab controls. It uses the same open/poll/close pattern as the read routine, with
		/// progress set to 30, 57, 80 and 90.
		/// </summary>
		private void WriteExchangeTab()
		{
			Dev_Universal_Class uDev = null;

			int iErrCount = 0;  
			string sWrErr = "";
			
			try
			{
				if (LastDevTab == null)
				{
					AddLogMsg(Constants.ErrWriteDef);
					return;
				}

				uDev = LastDevTab.Tag as Dev_Universal_Class;

				if (uDev.ParentPort.OpenPort())
				{				
					StopRW = false;	

					Progress.SetProgressValue(30);
					sWrErr = uDev.AddressWrite((byte)Addressedit.Value);
					if (sWrErr != "")
					{
						AddLogMsg(sWrErr);
						iErrCount++;
					}
					Progress.SetProgressValue(57);			
					// The combo's SelectedIndex is sent, not its text. An index of -1 becomes 255
					// when cast to byte in an unchecked context.
					sWrErr = uDev.BAUDRATEWrite((byte)BoudCombo.SelectedIndex);
					if (sWrErr != "")
					{
						AddLogMsg(sWrErr);
						iErrCount++;
					}
					if (StopRW == true) {return;}

					Progress.SetProgressValue(80);
					sWrErr = uDev.PARITYWrite((byte)ParityDevCombo.SelectedIndex);
					if (sWrErr != "")
					{
						AddLogMsg(sWrErr);
						iErrCount++;
					}
					if (StopRW == true) {return;}

					Progress.SetProgressValue(90);
					sWrErr = uDev.PROTOCOLWrite((byte)Protocoltype.SelectedIndex);
					if (sWrErr != "")
					{
						AddLogMsg(sWrErr);
						iErrCount++;
					}
					if (StopRW == true) {return;}
				}
				else
				{
					ExchangeProgress(0, 247);
					iErrCount++;
				}
			}
			catch(Exception ex)
			{
				AddLogMsg("Write thread error:  " + ex.Message);
			}
			finally
			{
				Progress.SetProgressValue(100);
				if (uDev != null) 
					uDev.ParentPort.Close();
				StopRW = false;
				if (iErrCount>0)
					Progress.SetErrorMsg(Constants.ErrWriteParam);
				else
					Progress.Hide();
			}
		}


		///////////////////////// ОТОБРАЖЕНИЕ ПАРАМЕТРОВ ////////////////////////
		private void ReFreshIdentifyTab()
		{
			// Buffer that HexToStr fills through ref; it is reused for both the model and the
			// version.
			string sz = "";

			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}

			Dev_Universal_Class uDev = LastDevTab.Tag as Dev_Universal_Class;

			TypeEdit.Text = uDev.Type.ToString();

			/////// MODEL /////////
			byte[] szz = new byte[4];
			// Splits the 32-bit model into bytes, least significant first. For example, 0x11223344
			// gives szz = {0x44, 0x33, 0x22, 0x11} before conversion.
			uint v = uDev.Model;
			for (int i=0; i<4; i++)
			{
				szz[i] = (byte)(v & 0xFF);
				v = v >> 8;
			}
			unsafe
			{
				// fixed pins the array so the pointer stays valid while HexToStr reads the four
				// bytes.
				fixed (Byte* b = &szz[0])
					uDev.ParentPort.HexToStr(b, ref sz, 4);
			}
			ModelEdit.Text = sz;

			///////// VER 4 b /////////
			v = uDev.VER;
			// The same four-byte buffer is reused; each pass overwrites all four entries, so
			// nothing is left over from the model.
			for (int i=0; i<4; i++)
			{
				szz[i] = (byte)(v & 0xFF);
				v = v >> 8;
			}
			unsafe
			{
				fixed (Byte* b = &szz[0])
					uDev.ParentPort.HexToStr(b, ref sz, 4);
			}
			VarEdit.Text = sz;

			// The label is shown whenever MODE_INIT is nonzero.
			InitDevLbl.Visible = (uDev.MODE_INIT == 0) ? false : true;

			VerSoftEdit.Text = uDev.VER_SOFT.ToString();
			VerHardEdit.Text = uDev.VER_HARD.ToString();

			Date.Value = DateEdit.Value = uDev.DATE;

			SerialEdit.Text = uDev.SN.ToString();
			SNEdit.Value = uDev.SN;

			TEXTEdit.Text = uDev.TEXT;
			
			BoudCombo.Text = uDev.visBaudRate.ToString();	
			Addressedit.Value = uDev.visAddress;
			// The bounds check keeps SelectedIndex from going out of range. An unknown value
			// leaves the previous selection in place.
			if (uDev.visParity < ParityDevCombo.Items.Count)
				ParityDevCombo.SelectedIndex = (int)uDev.visParity;

			if (uDev.PROTOCOL < Protocoltype.Items.Count)
				Protocoltype.SelectedIndex = (int)uDev.PROTOCOL;
		}

				
		/////////////////Чтение вкладки Калибор.коэффициенты////////
		public void ReadChannalsTab()
		{
			// Reads every parameter in ParametersList. Progress is set before each read, as
			// floor(i * 100 / count). With 8 parameters the step is 12.5, giving 12, 25, 37, 50,
			// 62, 75, 87, 100. With an empty list the loop never runs, so the infinite step is
			// never used.
			Dev_Universal_Class uDev = null;

			int iErrCount = 0;  
			string sRdErr = "";
			
			try
			{
				if (LastDevTab == null)
				{
					AddLogMsg(Constants.ErrReadDef);
					return;
				}

				uDev = LastDevTab.Tag as Dev_Universal_Class;

				if (uDev.ParentPort.OpenPort())
				{
					StopRW = false;
					double part = (uDev.ParametersList.Count);
					double step = 100.0 / part;
					int i=1;
					foreach(Parameter_Class p in uDev.ParametersList)
					{
						Progress.SetProgressValue((int)System.Math.Floor(i*step));
						sRdErr = p.ReadParam();
						if (sRdErr != "")
						{
							AddLogMsg(sRdErr);
							iErrCount++;
						}

						// The abort check comes after the current read, so the parameter being
						// read always finishes first.
						if (StopRW == true) {return;}
						i++;
					}
				}
				else
				{
					ExchangeProgress(0, 247);
					iErrCount++;
				}
			}
			catch(Exception ex)
			{
				AddLogMsg("Read " + uDev.Name + " param`s thread error:  " + ex.Message);
			}
			finally
			{
				Progress.SetProgressValue(100);
				if (uDev != null) 
					uDev.ParentPort.Close();
				StopRW = false;
				if (iErrCount>0)
					Progress.SetErrorMsg(Constants.ErrReadParam);
				else
					Progress.Hide();
			}
		}

		/////////////////Чтение вкладки Настройщика////////
		public void ReadAdjusterTab()
		{
			// Same walk as ReadChannalsTab, but only parameters with Adjuster security are read.
			// The others still advance the progress counter, so the percentages match the full
			// list length.
			Dev_Universal_Class uDev = null;

			int iErrCount = 0;  
			string sRdErr = "";
			
			try
			{
				if (LastDevTab == null)
				{
					AddLogMsg(Constants.ErrReadDef);
					return;
				}

				uDev = LastDevTab.Tag as Dev_Universal_Class;

				if (uDev.ParentPort.OpenPort())
				{
					StopRW = false;
					double part = (uDev.ParametersList.Count);
					double step = 100.0 / part;
					int i=1;
					foreach(Parameter_Class p in uDev.ParametersList)
					{
						Progress.SetProgressValue((int)System.Math.Floor(i*step));
						// Cleared on every pass so a skipped parameter does not log the previous
						// parameter's error a second time.
						sRdErr = "";
						if (p.Security == Parameter_Class.SecurityEnum.Adjuster)
						{ 
							sRdErr = p.ReadParam();
						}

						if (sRdErr != "")
						{
							AddLogMsg(sRdErr);
							iErrCount++;
						}
						if (StopRW == true) {return;}
						i++;
					}
				}
				else
				{
					ExchangeProgress(0, 247);
					iErrCount++;
				}
			}
			catch(Exception ex)
			{
				AddLogMsg("Read adjuster thread error:  " + ex.Message);
			}
			finally
			{
				Progress.SetProgressValue(100);
				if (uDev != null) 
					uDev.ParentPort.Close();
				StopRW = false;
				if (iErrCount>0)
					Progress.SetErrorMsg(Constants.ErrReadParam);
				else
					Progress.Hide();
			}
		}

		/////////////////Запись вкладки Калибор.коэффициенты////////
		public void WriteChannalsTab()
		{
			// Makes a single device call, InvalidateParameters, between opening and closing the
			// port. Its failure reporting uses the read error texts.
			Dev_Universal_Class uDev = null;

			int iErrCount = 0;  
			string sWrErr = "";
			
			try
			{
				if (LastDevTab == null)
				{
					AddLogMsg(Constants.ErrReadDef);
					return;
				}

				uDev = LastDevTab.Tag as Dev_Universal_Class;

				if (uDev.ParentPort.OpenPort())
				{
					StopRW = false;	

					Progress.SetProgressValue(40);
					sWrErr = uDev.InvalidateParameters();
					if (sWrErr != "")
					{
						AddLogMsg(sWrErr);
						iErrCount++;
					}
				}
				else
				{
					ExchangeProgress(0, 247);
					iErrCount++;
				}
			}
			catch(Exception ex)
			{
				AddLogMsg("Read 4019 thread error:  " + ex.Message);
			}
			finally
			{
				Progress.SetProgressValue(100);
				if (uDev != null) 
					uDev.ParentPort.Close();
				StopRW = false;
				if (iErrCount>0)
					Progress.SetErrorMsg(Constants.ErrReadParam);
				else
					Progress.Hide();
			}
		}
		#endregion

		#region Работа с гридом
		///////// Перепись вкладки Калибор.коэффициенты /////////
		public void ReFreshChannalsTab(Dev_Universal_Class uDev)
		{
			CalTextEdit.Text = "";
			// ExPeriod is divided by 1000 and rounded to three decimals; for example, 1234 becomes
			// 1.234.
			OprPeriodDev.Value = Math.Round(uDev.ExPeriod / 1000.0f, 3);
				
			//  Обработка дерева
			ReFreshGrid(TreeXXPnl, uDev.ColWidth, uDev.ParamGrid);
			// Each grid keeps the matrix it was built from in its Tag.
			TreeXXPnl.Tag = uDev.ParamGrid;

			//  Обработка дерева ОТК
			ReFreshGrid(OTKgrid, uDev.OTKColWidth, uDev.OTKGrid);
			OTKgrid.Tag = uDev.OTKGrid;

			//  Обработка дерева Регулировщика
			ReFreshGrid(AdjusteRgrid, uDev.AdjusterColWidth, uDev.AdjusterGrid);
			AdjusteRgrid.Tag = uDev.AdjusterGrid;

			// Обработка таблицы графиков
			GraphGrid.Clear();
			GraphGrid.ShowButtons=ShowButtonsEnum.Always;
			GraphGrid.Rows.Count = 0x04;
			
			ArrayList al = new ArrayList();
			foreach(Parameter_Class pr in uDev.ParametersList)
			{
				if (pr.GraphExchangeable == true)
				{
					al.Add(pr);
				}
			}
			// The column count is set before the empty check; with no graphable parameters the
			// table is hidden and the rest is skipped.
			GraphGrid.Cols.Count = al.Count + 1;
			if (al.Count == 0)
			{
				GraphGrid.Visible = false;
				return;
			}
			GraphGrid.Visible = true;
			GraphGrid[1,0] = "Опрос";
			GraphGrid[2,0] = "Отображение";
			GraphGrid[3,0] = "Цвет";

			Parameter_Class p;
			int i;
			for(i=0; i< al.Count; i++ )
			{
				p = al[i] as Parameter_Class;
				// UserData ties the column to its parameter object.
				GraphGrid.Cols[i + 1].UserData = p;
				GraphGrid[0, i+1] = p.ShortName;

				GraphGrid.SetCellStyle(1, i + 1, TreePnl.Styles["bool"]);
				if (p.ExEnabled == true) GraphGrid.SetCellCheck(1, i + 1, CheckEnum.Checked);
				else GraphGrid.SetCellCheck(1, i + 1, CheckEnum.Unchecked);

				GraphGrid.SetCellStyle(2, i + 1, TreePnl.Styles["bool"]);		
				if (p.GrEnabled == true) GraphGrid.SetCellCheck(2, i + 1, CheckEnum.Checked);
				else GraphGrid.SetCellCheck(2, i + 1, CheckEnum.Unchecked);				

				GraphGrid.SetCellStyle(3, i + 1, "ColorListStyle");
				// The color is stored as its int value and shown through the named style
				// ColorListStyle.
				GraphGrid.SetData(3, i + 1, (int)p.color);											
			}
		}

		///////// Перепись грида /////////
		public void ReFreshGrid(C1.Win.C1FlexGrid.C1FlexGrid grid, int[] ColWidth, Parameter_Class[,] ParamGrid)
		{
			// Rebuilds a grid from scratch so that cell (m, n) shows ParamGrid[m, n], choosing
			// style and value by parameter type. Column widths apply only to the first
			// ColWidth.Length columns.
			Parameter_Class p = null;
			Parameter_Class pl = null;

			///// Параметры грида /////
			grid.Clear();	
			grid.ShowButtons=ShowButtonsEnum.Always;			

			grid.Rows.Count =  ParamGrid.GetLength(0);
			grid.Cols.Count = ParamGrid.GetLength(1);

			///// Размер колонок /////
			for (int i=0; i<ColWidth.Length;i++)	
			{
				grid.Cols[i].Width = ColWidth[i];
			}


			///// ВНУТРЕНОСТИ /////		
			CellStyle s;
			for( int m = 0; m<grid.Rows.Count; m++ )
			{
				for( int n = 0; n<grid.Cols.Count; n++ )
				{
					p = ParamGrid[m, n];
					// pl is not reset at row ends, so the first cell of a row is compared with the
					// last cell of the previous row. A row gets merging enabled when the same
					// parameter object fills two neighbouring cells.
					if (pl != null)
						if (pl == p)
							grid.Rows[m].AllowMerging = true;
					pl = p;
					// HEXedited parameters show StringVal whatever their type and skip all
					// styling.
					if (p.HEXedited == true) 
					{
						grid[m, n] = p.StringVal;
						continue;
					}

					switch (p.Type)
					{
						case Parameter_Class.ParType.None:
							grid[m, n] = p.FullName;
							break;
						case Parameter_Class.ParType.Float:
							grid.SetCellStyle(m, n, TreePnl.Styles["CenterCenterFloat"]);
							grid[m, n] = p.FloatVal;
							break;
						case Parameter_Class.ParType.Ushort:
							grid.SetCellStyle(m, n, TreePnl.Styles["CenterCenterUShort"]);
							grid[m, n] = p.UshortVal;
							break;
						case Parameter_Class.ParType.List:
							if (p.ReadOnly == false)
							{
								// Editable lists get their own style per cell, named from m and n,
								// carrying the parameter's combo list. Read-only lists reuse a
								// shared centered style.
								s = grid.Styles.Add("ListStyle" + m.ToString() + n.ToString());
								s.ComboList = p.strListLine;
								grid.SetCellStyle(m, n, s);
							}
							else grid.SetCellStyle(m, n, TreePnl.Styles["CenterCenter"]);
							grid[m, n] = p.GetCurrListString();
							break;
						case Parameter_Class.ParType.String:
							grid[m, n] = p.StringVal;
							break;
						case Parameter_Class.ParType.Bool:
							grid.SetCellStyle(m, n, TreePnl.Styles["bool"]);
							if (p.BoolVal == true)	grid.SetCellCheck(m, n, CheckEnum.Checked);
							else  grid.SetCellCheck(m, n, CheckEnum.Unchecked);
							break;		
						case Parameter_Class.ParType.GoGoBtn:
							// The button row is made taller, and the cell editor is the
							// parameter's own GoGoBtn control, with the cell text showing the
							// parameter Name.
							grid.Rows[m].Height = 27;
							s = grid.Styles.Add("GoSelfCalibADCBtn" + m.ToString() + n.ToString());
							s.Editor = p.GoGoBtn;
							s.TextAlign = TextAlignEnum.CenterCenter;
							s.BackColor = Color.Silver;
							grid.SetCellStyle(m, n, s);
							grid[m, n] = p.Name;
							break;
						case Parameter_Class.ParType.bit1:
						case Parameter_Class.ParType.bit2:
						case Parameter_Class.ParType.bit3:
						case Parameter_Class.ParType.bit4:
						case Parameter_Class.ParType.bit5:
						case Parameter_Class.ParType.bit6:
						case Parameter_Class.ParType.bit7:
						case Parameter_Class.ParType.bit8:
						case Parameter_Class.ParType.bit9:
						case Parameter_Class.ParType.bit10:
						case Parameter_Class.ParType.bit11:
						case Parameter_Class.ParType.bit12:
						case Parameter_Class.ParType.bit13:
						case Parameter_Class.ParType.bit14:
						case Parameter_Class.ParType.bit15:
						case Parameter_Class.ParType.bit16:
							// Each of the bit1..bit16 types is shown as a checkbox from BoolVal.
							grid.SetCellStyle(m, n, TreePnl.Styles["bool"]);		
							if (p.BoolVal == true)	grid.SetCellCheck(m, n, CheckEnum.Checked);
							else  grid.SetCellCheck(m, n, CheckEnum.Unchecked);
							break;
						case Parameter_Class.ParType.ExchangeSwitch:
							grid.SetCellStyle(m, n, TreePnl.Styles["bool"]);		
							if (p.BoolVal == true)	grid.SetCellCheck(m, n, CheckEnum.Checked);
							else  grid.SetCellCheck(m, n, CheckEnum.Unchecked);
							break;
						// Unlisted types leave the cell empty, as set by Clear.
						default: 
							break;						
					}	
				}
			}
		}
		#endregion

		#region Обработчики событий
		/// <summary>
		/// Rereads all parameters and redraws the calibration tab, but only while the device's
		/// StopEx is true.
		/// </summary>
		private void ReFreshGridBtn_Click(object sender, System.EventArgs e)
		{
			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}
			Dev_Universal_Class uDev = LastDevTab.Tag as Dev_Universal_Class;

			if (	uDev.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			AddLogMsg(Constants.MsgReadParam);
			if (ExchangeThread(new ThreadStart(ReadChannalsTab)) == true)		
				ReFreshChannalsTab(uDev);		
		}

		/// <summary>
		/// Writes text, version and model directly on the UI thread, without ExchangeThread. The
		/// results of the three writes are concatenated; an empty total means every write
		/// succeeded.
		/// </summary>
		private void TEXTWrBtn_Click(object sender, System.EventArgs e)
		{	
			// This guard uses CurrentDevice and passes when it is null, while the write goes to
			// the device in LastDevTab.
			if (CurrentDevice != null && CurrentDevice.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}
			Dev_Universal_Class uDev = LastDevTab.Tag as Dev_Universal_Class;

			string zz = TEXTEdit.Text;
			zz = zz.Trim();
			// Trimmed, then cut to 16 characters; a 20-character entry keeps its first 16.
			if (zz.Length > 16) zz = zz.Substring(0, 16);
			string sWrErr = uDev.TEXTWrite(zz);

			zz = VarEdit.Text;  
			sWrErr += uDev.VERWrite(zz);

			zz = ModelEdit.Text;
			sWrErr += uDev.ModelWrite(zz);
			
			if (sWrErr == "") 
				sWrErr = "Запись успешно завершена.";

			MessageBox.Show(sWrErr, Constants.WarningCaption);
			AddLogMsg(sWrErr);
		}

		private void WrExBtn_Click(object sender, System.EventArgs e)
		{
			if (CurrentDevice != null && CurrentDevice.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			// Answering No cancels before anything is logged or started.
			if (MessageBox.Show(Constants.MsgWriteQ, Constants.WarningCaption, 
				MessageBoxButtons.YesNo) == DialogResult.No)
				return;
	
			AddLogMsg(Constants.MsgWriteExParam);
			ExchangeThread(new ThreadStart(WriteExchangeTab));
		}
	
		private void RdIdentifybtn_Click(object sender, System.EventArgs e)
		{
			if (CurrentDevice != null  && CurrentDevice.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			AddLogMsg(Constants.MsgReadExParam);
			// The identity controls are refreshed only if ExchangeThread returns true.
			if (ExchangeThread(new ThreadStart(ReadExchangeTab)) == true)
				ReFreshIdentifyTab();
		}

		private void RdAdjusterReadbtn_Click(object sender, System.EventArgs e)
		{
			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}
			Dev_Universal_Class uDev = LastDevTab.Tag as Dev_Universal_Class;

			if (	uDev.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}
			
			if (ExchangeThread(new ThreadStart(ReadAdjusterTab)) == true)		
				ReFreshGrid(AdjusteRgrid, uDev.AdjusterColWidth, uDev.AdjusterGrid);

			// Tag is reassigned even when the read did not return true.
			AdjusteRgrid.Tag = uDev.AdjusterGrid;			
		}

		private void BLINKdev_Click(object sender, System.EventArgs e)
		{
			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}

			Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;
			if (	Dev.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			// The blink result is shown as-is in a message box and is not logged.
			string sResult = Dev.GoBLINK();
			MessageBox.Show(sResult, Constants.WarningCaption);
		}

		private void RESETdev_Click(object sender, System.EventArgs e)
		{
			if (CurrentDevice != null && CurrentDevice.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			// Confirmation comes before the LastDevTab check, so the user may confirm and then get
			// only a log message.
			if (MessageBox.Show(Constants.MsgReset, Constants.WarningCaption, 
				MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}

			Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;
			string sResult = Dev.GoRESET();
			MessageBox.Show(sResult, Constants.WarningCaption);
			AddLogMsg(sResult);
		}

		private void DEFAULT_SETbtn_Click(object sender, System.EventArgs e)
		{
			if (CurrentDevice != null && CurrentDevice.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			if (MessageBox.Show(Constants.MsgDef, Constants.WarningCaption, 
				MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}
			Dev_Universal_Class uDev = LastDevTab.Tag as Dev_Universal_Class;

			CalTextEdit.Text = "Идёт процесс восстановления параметров...";
			// Refresh repaints the box right away, because GoDEFAULT_SET runs on the UI thread and
			// blocks painting until it returns.
			CalTextEdit.Refresh();
			string sResult = uDev.GoDEFAULT_SET();
			CalTextEdit.Text = sResult;
			// Restoring defaults is followed by a full reread so the grids show the device's new
			// values.
			if (ExchangeThread(new ThreadStart(ReadChannalsTab)) == true)
				ReFreshChannalsTab(uDev);	
			// Set again because ReFreshChannalsTab clears CalTextEdit.
			CalTextEdit.Text = sResult;
			MessageBox.Show(sResult, Constants.WarningCaption);
			AddLogMsg(sResult);
		}

		private void VERIFY_CLBbtn_Click(object sender, System.EventArgs e)
		{
			if (CurrentDevice != null && CurrentDevice.StopEx == false)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption);
				return;
			}

			if (MessageBox.Show(Constants.MsgVerify, Constants.WarningCaption, 
				MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			if (LastDevTab == null)
			{
				AddLogMsg(Constants.ErrReadDef);
				return;
			}

			Dev_Universal_Class uDev = LastDevTab.Tag as Dev_Universal_Class;

			CalTextEdit.Text = "Идёт процесс проверки коэффициентов...";
			// Forces the status text to paint before the blocking GoVERIFY_CLB call.
			CalTextEdit.Refresh();
			string sResult = uDev.GoVERIFY_CLB();
			CalTextEdit.Text = sResult;
			MessageBox.Show(sResult, Constants.WarningCaption);
			AddLogMsg(sResult);
		}
		#endregion
	}
}
