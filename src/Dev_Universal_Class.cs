/*
 * Builds a Modbus device model from spreadsheet descriptions in a per-type folder and then
 * exchanges register values with it over a serial port. CreateDevice reads Device.xls into
 * ParametersList, links parameters that share a start register into clusters, and lays them out in
 * up to three display grids from Grid.xls, OTKGrid.xls and AdjusterGrid.xls. Exchange runs on its
 * own thread and repeatedly polls the grid parameters marked for exchange, collecting error texts
 * into LastErrMsg. The register helpers and the Go* service commands open the port on demand and
 * close it again only if they opened it. Both the helpers and the polling pass lock on the device
 * object, so a direct read or write waits for the current pass to finish.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using C1.C1Excel;

namespace MODBUS_config
{
	/// <summary>
	/// Класс описыващий универсальное устройство
	/// </summary>
	public class Dev_Universal_Class:DevBaseClass
	{
		#region Константы
		/// <summary>
		/// Column widths in pixels for ParamGrid, taken from row 1 of Grid.xls; OTKColWidth and
		/// AdjusterColWidth come from the matching grid files.
		/// </summary>
		public int[] ColWidth;
		public int[] OTKColWidth;
		public int[] AdjusterColWidth;
		#endregion
		#region Переменные
		/// <summary>
		/// Set by StartExchange and reset to null in the finally block of Exchange, so a non-null
		/// value means a polling thread is running.
		/// </summary>
		public Thread ExchangeThread=null;
		/// <summary>
		/// Error texts shared between the polling thread and readers; every access in this class
		/// locks its SyncRoot, and Exchange keeps it at 100 entries or fewer.
		/// </summary>
		public ArrayList LastErrMsg=new ArrayList();
		public Image Picture=null;
		private AfterThread ThFinish=null;
		/// <summary>
		/// Polling interval in milliseconds; Exchange replaces 0 with 10 before it starts.
		/// </summary>
		public int ExPeriod=300;
		/// <summary>
		/// Time of the next polling pass; Exchange moves it ExPeriod milliseconds ahead at the
		/// start of each pass.
		/// </summary>
		public DateTime NextEx=DateTime.Now;
		/// <summary>
		/// Комментарий для стороковых параметров 8х2 символа
		/// </summary>
		public string TEXT="";
		/// <summary>
		/// Список параметров
		/// </summary>
		public ArrayList ParametersList=new ArrayList();
		/// <summary>
		/// Grids of cells built by CreateDevice; a cell is either a real parameter from
		/// ParametersList or a placeholder of type None or ExchangeSwitch. Exchange walks only
		/// ParamGrid, so polling needs Grid.xls.
		/// </summary>
		public Parameter_Class [,] ParamGrid=null;
		public Parameter_Class [,] OTKGrid=null;
		public Parameter_Class [,] AdjusterGrid=null;
		#endregion
		#region Конструкторы
		/// <summary>
		/// Does not load any parameters; CreateDevice uses it and then fills the lists and grids
		/// itself.
		/// </summary>
		public Dev_Universal_Class( SerialPortClass ParentPort, string name, uint Model, ushort Type, Byte Address )
		{
			Name=name;
			this.ParentPort=ParentPort;
			this.Model=Model;
			this.Type=Type;
			// The device folder is named after the numeric type, e.g. Type 12 gives
			// ApplicationDIR\12, the same folder CreateDevice reads its spreadsheets from.
			DevPath=Constants.ApplicationDIR+"\\"+Type.ToString( );
			this.Address=Address;
		}
		#endregion
		#region Методы
		/// <summary>
		/// Calls ClearSerie on every parameter in ParametersList, including ones not placed in any
		/// grid.
		/// </summary>
		public void ClearAllDates( )
		{
			foreach ( Parameter_Class par in ParametersList )
				par.ClearSerie( );
		}
		public void SetGraphColor( int ID )
		{
		}
		/// <summary>
		/// Returns false without doing anything while a previous thread is still running; Finish is
		/// called from the polling thread when Exchange ends.
		/// </summary>
		public bool StartExchange( AfterThread Finish )
		{
			// ExchangeThread is cleared only at the end of Exchange, so a stopped thread must
			// finish before a new one can start.
			if ( ExchangeThread!=null )
				return false;
			ThFinish=Finish;
			ExchangeThread=new Thread( new ThreadStart( Exchange ) );
			ExchangeThread.Start( );
			return true;
		}
		/// <summary>
		/// Callback type used by StartExchange; it runs on the polling thread, not on the UI
		/// thread.
		/// </summary>
		public delegate void AfterThread( Dev_Universal_Class Dev );
		/// <summary>
		/// Thread body: opens the port once, then runs a pass over ParamGrid every ExPeriod ms
		/// until StopEx is set, more than four read errors occur in one pass, or an exception is
		/// thrown. Whatever ends it, the finally block closes the port, calls the finish callback
		/// and clears ExchangeThread.
		/// </summary>
		public void Exchange( )
		{
			ArrayList LocalErrMessages=new ArrayList( );
			Parameter_Class CurPar=null;
			string Msg="";
			try
			{
				// A null ParamGrid throws here; the exception is caught below and only logged in
				// LastErrMsg.
				int rowcnt=ParamGrid.GetLength( 0 );
				int colcnt=ParamGrid.GetLength( 1 );
				// A zero period is replaced by 10 ms, so passes run at most about every 10 ms.
				if ( ExPeriod==0 )
					ExPeriod=10;
				if ( ParentPort.OpenPort( ) )
				{
					// The loop sleeps 10 ms per turn and skips turns until NextEx is reached; with
					// ExPeriod 300 a pass starts about every 300 ms, checked at 10 ms steps.
					while ( !StopEx )
					{
						Thread.Sleep( 10 );
						if ( NextEx>DateTime.Now )
							continue;
						// The next deadline is set before the pass runs, so a pass that takes
						// longer than ExPeriod is followed by the next one right away.
						NextEx=DateTime.Now.AddMilliseconds( ExPeriod );
						// Holding the device lock for the whole pass keeps ReadUshort,
						// WriteUshort, ReadString and WriteString from other threads out until the
						// grid has been read.
						lock ( this )
						{
							for ( int row=0 ; row<rowcnt ; row ++ )
							{
								for ( int col=0 ; col<colcnt ; col ++ )
								{
									if ( StopEx )
										break;
									CurPar=ParamGrid[row,col];
									// An ExchangeSwitch cell whose BoolVal is false ends the pass
									// for the rest of that row only; cells to its left are still
									// read and later rows continue.
									if ( CurPar.Type==Parameter_Class.ParType.ExchangeSwitch )
										if ( !CurPar.BoolVal )
											break;
									// Only parameters marked Exchangeable by a '$' or '&' grid
									// prefix, and with ExEnabled set, are read; a non-empty return
									// from ReadParam is an error text.
									if ( CurPar.Exchangeable&&CurPar.ExEnabled )
									{
										Msg=CurPar.ReadParam( );
										if ( Msg!="" )
											LocalErrMessages.Add( Msg );
									}
								}
								if ( StopEx )
									break;
							}
							// Five or more errors in a single pass stop polling: the log is
							// replaced by one stop message and the outer loop is left.
							if ( LocalErrMessages.Count>4 )
							{
								lock ( LastErrMsg.SyncRoot )
								{
									LastErrMsg.Clear( );
									LastErrMsg.Add( Constants.ExchangeErrStopText );
								}
								break;
							}
							// Errors of a normal pass are appended and the oldest dropped, e.g. 98
							// old entries plus 4 new ones leave the last 100.
							lock ( LastErrMsg.SyncRoot )
							{
								LastErrMsg.AddRange( LocalErrMessages );
								LocalErrMessages.Clear( );
								while ( LastErrMsg.Count>100 )
									LastErrMsg.RemoveAt( 0 );
							}
						}
					}
				} 
			} 
			catch ( Exception e )
			{
				// Only the exception message is kept; the finally block still runs, so the finish
				// callback fires after a failure too.
				lock ( LastErrMsg.SyncRoot )
					LastErrMsg.Add( "Exchange "+Name+" thread error:  "+e.Message );
			} 
			finally
			{
				// Closes the port even when OpenPort failed or the thread stopped early.
				ParentPort.Close( );
				if ( ThFinish!=null )
					ThFinish( this );
				// Clearing this last lets StartExchange start a new thread.
				ExchangeThread=null;
			}
		}
		/*************************************************************************************************/
		/**  Основные методы Modbus     ******************************************************************/
		/*************************************************************************************************/
		public string ReadUshort( ushort StartReg, ref ushort Val, string ValName )
		{
			// Reads one input register with function 04 into Val and returns "" on success or
			// "ValName - error text" on failure; Val is left unchanged when the reply carries no
			// data. IsClosed records whether this call opened the port, so a port opened by the
			// caller stays open.
			bool IsClosed;
			lock ( this )
			{
				IsClosed=false;
				if ( !ParentPort.Opened )
				{
					ParentPort.OpenPort( );
					IsClosed=true;
				}
				if ( ParentPort.Opened )
				{
					byte ret=0;
					// ret receives the error code that DecryptError turns into text when data
					// comes back null.
					ushort [] data=ParentPort.ReadRegisters04( Address, StartReg, 1, ref ret );
					// The port is closed before the result is checked, so a failed read still
					// releases a port this call opened.
					if ( IsClosed )
						ParentPort.Close( );
					if ( data!=null )
					{
						if ( data.Length>0 )
							Val=data[0];
					} 
					else
					{
						return ( ValName+" - "+ParentPort.DecryptError( ret ) );
					}
					return "";
				} 
				else
				{
					// Reached when OpenPort did not leave the port open.
					return ParentPort.DecryptError( 247 );
				}
			}
		}
		/// <summary>
		/// Writes one holding register with function 10 and copies Val into destVal only when the
		/// write succeeds, so destVal keeps the last value the device accepted.
		/// </summary>
		public string WriteUshort( ushort StartReg, ushort Val, ref ushort destVal, string ValName )
		{
			lock ( this )
			{
				bool IsClosed=false;
				if ( !ParentPort.Opened )
				{
					ParentPort.OpenPort( );
					IsClosed=true;
				}
				if ( ParentPort.Opened )
				{
					byte ret=0;
					ushort [] data=new ushort[1];
					data[0]=Val;
					bool res=ParentPort.WriteRegisters10( Address, StartReg, 1, data, ref ret );
					if ( IsClosed )
						ParentPort.Close( );
					if ( !res )
					{
						return ( ValName+" - "+ParentPort.DecryptError( ret ) );
					} 
					else
						destVal=Val;
					return "";
				} 
				else
				{
					return ParentPort.DecryptError( 247 );
				}
			}
		}
		/// <summary>
		/// Reads Length registers and turns each into two characters, high byte first: a register
		/// 0x4142 gives "AB", so 8 registers give a 16-character string including any trailing pad
		/// spaces.
		/// </summary>
		public string ReadString( ushort StartReg, ushort Length, ref string Val, string ValName )
		{
			lock ( this )
			{
				bool IsClosed=false;
				if ( !ParentPort.Opened )
				{
					ParentPort.OpenPort( );
					IsClosed=true;
				}
				if ( ParentPort.Opened )
				{
					byte ret=0;
					ParentPort.ReadTimout=500;  //Время ожидания отклика
					ushort [] data=ParentPort.ReadRegisters04( Address, StartReg, Length, ref ret );
					// Restores the timeout to 0 after the read, so later reads on the same port do
					// not keep the longer wait.
					ParentPort.ReadTimout=0;
					if ( IsClosed )
						ParentPort.Close( );
					if ( data!=null )
					{
						// Val is replaced only on a successful read; on failure the previous
						// string stays.
						Val="";
						foreach ( ushort e in data )
						{
							char ch=Convert.ToChar( ( e&0xFF00 )>>8 );
							char ch1=Convert.ToChar( e&0xFF );
							Val=Val+ch.ToString( )+ch1.ToString( );
						}
					} 
					else
					{
						return ( ValName+" - "+ParentPort.DecryptError( ret ) );
					}
					return "";
				} 
				else
				{
					return ParentPort.DecryptError( 247 );
				}
			}
		}
		/// <summary>
		/// Writes a string as count registers: it is cut to count*2 characters, padded with spaces,
		/// then packed two characters per register. For "ABC" with count 8 the text becomes "ABC"
		/// plus 13 spaces and 8 registers are sent. destVal receives the unpadded Val.
		/// </summary>
		public string WriteString( ushort StartReg, string Val, ushort count, ref string destVal, string ValName )
		{
			lock ( this )
			{
				bool IsClosed=false;
				if ( !ParentPort.Opened )
				{
					ParentPort.OpenPort( );
					IsClosed=true;
				}
				if ( ParentPort.Opened )
				{
					string fillVal=Val;
					if ( fillVal.Length>( count*2 ) )
					{
						fillVal=fillVal.Substring( 0, ( int )count*2 );  //Если строка слишком длинная - обрубаем её.
					}
					// Pads with spaces to count*2 characters (count registers).
					while ( fillVal.Length<count*2 )
						fillVal+=" ";
					// After the trimming and padding the length is exactly count*2, so len equals
					// count.
					ushort len=( ushort )( fillVal.Length>>1 );
					byte ret=0;
					int n=0;
                    ushort[] data=new ushort[len];
					for ( int i=0 ; i<len ; i++ )
					{
						// Each register packs two characters, the first in the high byte: "AB"
						// becomes 0x4142. The padding above keeps the length even.
						data[i]=( ushort )( fillVal[n]<<8|fillVal[n+1] );
						n+=2;
					}
					bool res=ParentPort.WriteRegisters10( Address, StartReg, len, data, ref ret );
					if ( IsClosed )
						ParentPort.Close( );
					if ( !res )
					{
						return ( ValName+" - "+ParentPort.DecryptError( ret ) );
					} 
					else
						destVal=Val;
					return "";
				} 
				else
				{
					return ParentPort.DecryptError( 247 );
				}
			}
		}

		/*************************************************************************************************/
		/**  Методы для сервисного интерфейса    *********************************************************/
		/*************************************************************************************************/
		/// <summary>
		/// Загружает строку до 8х2 символов
		/// </summary>
		/// <returns></returns>
		public string TEXTRead( )
		{
			// Reads the 8-register string at 0x040E into TEXT; on failure TEXT keeps its old
			// value.
			return ReadString( 0x040E, 8, ref TEXT, "TEXT" );
		}
		/// <summary>
		/// Записывает строку до 8х2 символов
		/// </summary>
		/// <returns></returns>
		public string TEXTWrite( string Val )
		{
			// On success TEXT holds the string as passed in, not the padded form that was sent.
			return WriteString( 0x040E, Val, 8, ref TEXT, "TEXT(WR)" );
		}
		/// <summary>
		/// Модуль мигает вне сети
		/// </summary>
		/// <returns></returns>
		public string GoBLINK( )
		{
			// Writes 1 to register 0x0416 and reports success as soon as the write succeeds,
			// without reading back. Unlike the register helpers it does not lock the device.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				byte ret=0;
				ushort[] data=new ushort[1];
				data[0]=1;
				bool res=ParentPort.WriteRegisters10( Address, 0x0416, 1, data, ref ret );
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
				{
					return "GoBLINK(wr) - "+ParentPort.DecryptError( ret );
				}
				return "Модуль мигает.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Защелкивает асинхронные данные 
		/// </summary>
		/// <returns></returns>
		public string GoLATCH( )
		{
			// Command pattern shared by GoLATCH, GoRESET, GoDEFAULT_SET, GoRESTORE_CLB, GoSAVE_CLB
			// and GoINIT_ALL: write 1 to the command register, then read it back every 500 ms, up
			// to 20 times, until it no longer reads 1. Since the port is already open here, the
			// nested ReadUshort calls leave it open.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				byte ret=0;
				ushort[] data=new ushort[1];
				data[0]=1;
				bool res=ParentPort.WriteRegisters10( Address, 0x0417, 1, data, ref ret );
				// rVal starts at 1 so that a failed write or a device that never clears the
				// register ends up in the error branch.
				ushort rVal=1;
				if ( res )
				{
					for ( int i=0 ; i<20 ; i++ )  //ждём 10с больше нельзя - проверка на выходе
					{
						Thread.Sleep( 500 );
						// A failed read leaves rVal unchanged and its error text is dropped, so
						// read errors just count as another attempt.
						ReadUshort( 0x0417, ref rVal, "" );
						if ( rVal!=1 )
							break;
					}
				}
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
				{
					return "GoLATCH(wr) - "+ParentPort.DecryptError( ret );
				}
				// Success means the register changed from 1 within the 10 s window; any other
				// value, not only 0, counts.
				if ( rVal!=1 )
				{
					return "Синхронные данные защелкнуты.";
				}
				else
					return "Ошибка.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Перегружает модуль
		/// </summary>
		/// <returns></returns>
		public string GoRESET( )
		{
			// Same write-and-poll sequence on register 0x0418.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				byte ret=0;
				ushort[] data=new ushort[1];
				data[0]=1;
				bool res=ParentPort.WriteRegisters10( Address, 0x0418, 1, data, ref ret );
				ushort rVal=1;
				if ( res )
				{
					for ( int i=0 ; i<20 ; i++ )   //ждём 10с больше нельзя - проверка на выходе
					{
						Thread.Sleep( 500 );
						ReadUshort( 0x0418, ref rVal, "" );
						if ( rVal!=1 )
							break;
					}
				}
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
				{
					return "GoRESET(wr) - "+ParentPort.DecryptError( ret );
				}
				if ( rVal!=1 )
				{
					return "Устройство перезапущено.";
				}
				else
					return "Ошибка перезапуска.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Записывает дефолтные установки для параметров
		/// </summary>
		/// <returns></returns>
		public string GoDEFAULT_SET( )
		{
			// Same write-and-poll sequence on register 0x041B.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				byte ret=0;
				ushort[] data=new ushort[1];
				data[0]=1;
				bool res=ParentPort.WriteRegisters10( Address, 0x041B, 1, data, ref ret );
				ushort rVal=1;
				if ( res )
				{
					for ( int i=0 ; i<20 ; i++ )  //ждём 10с больше нельзя - проверка на выходе
					{
						Thread.Sleep( 500 );
						ReadUshort( 0x041B, ref rVal, "" );
						if ( rVal!=1 )
							break;
					}
				}
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
				{
					return "GoDEFAULT_SET(wr) - "+ParentPort.DecryptError( ret );
				}
				if ( rVal!=1 )
				{
					return "Заводские установки записаны.";
				}
				else
					return "Ошибка.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Проверяет коэффициенты эталонов
		/// </summary>
		/// <returns></returns>
		public string GoVERIFY_CLB( )
		{
			// Only reads register 0x041C, writing nothing: the value 1 is reported as a match and
			// any other value as a mismatch.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				ushort rVal=0;
				// The nested read uses the port this method opened, and its error text is passed
				// back with a prefix.
				string Msg=ReadUshort( 0x041C, ref rVal, "" );
				if ( IsClosed )
					ParentPort.Close( );
				if ( Msg!="" )
				{
					return "GoVERIFY_CLB(wr) - "+Msg;
				}
				if ( rVal!=1 )
				{
					return "Коэффициенты не совпадают.";
				}
				return "Коэффициенты совпадают.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Восстанавливает систему калибровочных коэффициентов
		/// </summary>
		/// <returns></returns>
		public string GoRESTORE_CLB( )
		{
			// Same write-and-poll sequence on register 0x041D.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				byte ret=0;
				ushort[] data=new ushort[1];
				data[0]=1;
				bool res=ParentPort.WriteRegisters10( Address, 0x041D, 1, data, ref ret );
				ushort rVal=1;
				if ( res )
				{
					for ( int i=0 ; i<20 ; i++ )  //ждём 10с больше нельзя - проверка на выходе
					{
						Thread.Sleep( 500 );
						ReadUshort( 0x041D, ref rVal, "" );
						if ( rVal!=1 )
							break;
					}
				}
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
				{
					return "GoRESTORE_CLB(wr) - "+ParentPort.DecryptError( ret );
				}
				if ( rVal!=1 )
				{
					return "Калибровочные коэффициенты восстановлены.";
				}
				else
					return "Ошибка восстановления коэффициентов.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Создаёт резервную копию системы калибровочных коэффициентов
		/// </summary>
		/// <returns></returns>
		public string GoSAVE_CLB( )
		{
			// Same write-and-poll sequence on register 0x041E.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				byte ret=0;
				ushort[] data=new ushort[1];
				data[0]=1;
				bool res=ParentPort.WriteRegisters10( Address, 0x041E, 1, data, ref ret );
				ushort rVal=1;
				if ( res )
				{
					for ( int i=0 ; i<20 ; i++ )  //ждём 10с больше нельзя - проверка на выходе
					{
						Thread.Sleep( 500 );
						ReadUshort( 0x041E, ref rVal, "" );
						if ( rVal!=1 )
							break;
					}
				}
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
				{
					return "SAVE_CLB(wr) - "+ParentPort.DecryptError( ret );
				}
				if ( rVal!=1 )
				{
					return "Резервная копия калибровочных коэффициентов создана успешно.";
				}
				else
					return "Ошибка cоздания резервной копии калибровочных коэфф.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Вызывает автоматический запуск функций инициализации
		/// </summary>
		/// <returns></returns>
		public string GoINIT_ALL( )
		{
			// Same write-and-poll sequence on register 0x041F.
			bool IsClosed=false;
			if ( !ParentPort.Opened )
			{
				ParentPort.OpenPort( );
				IsClosed=true;
			}
			if ( ParentPort.Opened )
			{
				byte ret=0;
				ushort[] data=new ushort[1];
				data[0]=1;
				bool res=ParentPort.WriteRegisters10( Address, 0x041F, 1, data, ref ret );
				ushort rVal=1;
				if ( res )
				{
					for ( int i=0 ; i<20 ; i++ )  //ждём 10с больше нельзя - проверка на выходе
					{
						Thread.Sleep( 500 );
						ReadUshort( 0x041F, ref rVal, "" );
						if ( rVal!=1 )
							break;
					}
				}
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
				{
					return "GoINIT_ALL(wr) - "+ParentPort.DecryptError( ret );
				}
				if ( rVal!=1 )
				{
					return "Параметры инициализированы.";
				}
				else
					return "Ошибка инициализации.";
			} 
			else
			{
				return "Ошибка открытия порта!";
			}
		}
		/// <summary>
		/// Обновление списка параметров, помеченных как обновляемые
		/// </summary>
		/// <returns></returns>
		public string InvalidateParameters( )
		{
			// Joins whatever each parameter's InvalidateParam returns, in list order, into one
			// string.
			string msg="";
			foreach ( Parameter_Class par in ParametersList )
			{
				msg+=par.InvalidateParam( );
			}
			return msg;
		}
		/// <summary>
		/// Ищет параметр в списке по короткому имени
		/// </summary>
		/// <param name="ParName"></param>
		/// <returns></returns>
		public Parameter_Class GetParameterByName( string ParName )
		{
			// Linear search by exact, case-sensitive ShortName; with duplicate names the first one
			// in the list wins, and null means no match.
			foreach ( Parameter_Class param in ParametersList )
			{
				if ( param.ShortName==ParName )
					return param;
			}
			return null;
		}
		/// <summary>
		/// Сохраняет параметры устройства в файл проекта
		/// </summary>
		/// <param name="PrjFile"></param>
		/// <returns></returns>
		public bool SaveToFile( string PrjFile )
		{
			try
			{
				// Overwrites an existing file. The format is a signature line, the device Type,
				// then each parameter's own block in ParametersList order.
				FileInfo TheFile=new FileInfo( PrjFile );
				if ( TheFile.Exists )
					TheFile.Delete( );
				using ( StreamWriter sw=new StreamWriter( TheFile.Create( ) ) )
				{
					sw.WriteLine( "Zalvorio modbus_config project file" );
					sw.WriteLine( Type.ToString( ) );
					foreach ( Parameter_Class parameter in ParametersList )
						parameter.SaveToFile( sw );
				}
			} 
			catch ( Exception x )
			{
				// Errors are shown to the user here and reported to the caller only as false.
				MessageBox.Show( Constants.ErrorCaption+": "+x.Message, Constants.ErrorCaption );
				return false;
			}
			return true;
		}
		/// <summary>
		/// Загружает параметры устройства из файла проекта
		/// </summary>
		/// <param name="PrjFile"></param>
		/// <returns></returns>
		public bool LoadFile( string PrjFile )
		{
			string sign="";
			ushort ucsign=0;
			try
			{
				// Must read in the same order SaveToFile wrote: signature line, type, then one
				// block per parameter in the current ParametersList order.
				FileInfo TheFile=new FileInfo( PrjFile );
				if ( !TheFile.Exists )
				{
					MessageBox.Show( Constants.ErrorCaption, Constants.ErrorCaption );
					return false;
				}
				using ( StreamReader sr=TheFile.OpenText( ) )
				{
					sign=sr.ReadLine( );
					// A non-numeric second line throws and ends up in the catch below.
					ucsign=Convert.ToUInt16( sr.ReadLine( ) );
					// Rejects files with a different signature or written for a different device
					// Type before any parameter is touched.
					if ( ( sign!="Zalvorio modbus_config project file" )||( ucsign!=Type ) )
					{
						MessageBox.Show( "Неверный формат файла. Файл повреждён или принадлежит другому типу прибора.", Constants.ErrorCaption );
						return false;
					}
					foreach ( Parameter_Class parameter in  ParametersList )
					{
						parameter.LoadFile( sr );
					}
				} 
			} 
			catch ( Exception x )
			{
				MessageBox.Show( Constants.ErrorCaption+": "+x.Message, Constants.ErrorCaption );
				return false;
			}
			return true;
		}
		/// <summary>
		/// Создание устройства по описанию из файлов XLS. 
		/// </summary>
		/// <param name="ParentPort"></param>
		/// <param name="Model"></param>
		/// <param name="DevType"></param>
		/// <param name="Address"></param>
		/// <returns></returns>
		public static Dev_Universal_Class CreateDevice( SerialPortClass ParentPort, uint Model, ushort DevType, byte Address )
		{
			// Builds a device from DevicePath\Device.xls and returns null if the folder, the file
			// or a sheet is missing. Grid.xls, OTKGrid.xls, AdjusterGrid.xls and image.jpg are
			// optional. Any exception yields a device whose name is the current file name plus the
			// error text and whose lists hold what was built before the failure.
			Dev_Universal_Class device=null;
			Parameter_Class p=null;
			string FilePath="";
			C1XLBook xlBook;
			XLSheet xlSheet;
			string name="";
			string parPrefix="";
			string fName="";
			int GridHeight=0;
			int GridWidth=0;
			int ColW=50;
			try
			{
				string DevicePath=Constants.ApplicationDIR+"\\"+DevType;
				if ( !Directory.Exists( DevicePath ) ) return null; // -------------->
				FilePath=DevicePath+"\\Device.xls";
				// fName follows the file being processed so the catch block can name it.
				fName="Device.xls";
				if ( !File.Exists( FilePath ) ) return null; // -------------->
				xlBook=new C1XLBook( );
				xlBook.Load( FilePath );
				if ( xlBook.Sheets.Count > 0 )
				{
					xlSheet=xlBook.Sheets[0];


					string prName;   //Наименование параметра (2 колонка)
					string prShortName;  //Краткое наименование перменной для списков (1 колонка)
					string prFullName;  //Полная строка для графиков
					ushort type;     //Тип параметра (3 колонка)
					ushort addrReg;    //Адрес регистра (0 колонка)
					ushort prRW;     //Доступ (1 = RO, 4 колонка)
					// Starts as "1" and is set only for type 3 rows, so other rows receive the
					// value left by the last list row, or "1" before any.
					string limitslist="1";  //Лимиты или название списка (5 колонка)
					string disabledlist;         //Признаки параметра (6 колонка)
					ushort prbtnvalue=1;     //Значение, выдаваемое кнопкой
					bool prHEXedited=false;
					Parameter_Class.SecurityEnum prSecurity=Parameter_Class.SecurityEnum.None;
					bool prAfterRefresh=false;
					bool prRefreshOne=false;
					ArrayList RefreshableList=new ArrayList( );
					bool WaitBefore=false;
					Parameter_Class MasterClaster=null;
					// Row 0 holds the device name in column 0; parameter rows start at 1 and
					// continue until column 0 is empty.
					int row=1;
					device=new Dev_Universal_Class( ParentPort, ( string )xlSheet[0, 0].Value, Model, DevType, Address );
					while ( ( xlSheet[row, 0].Value )!=null )
					{
						
						// Numeric cells come back as Double and are narrowed, so a value such as
						// 1038.0 becomes register 1038.
						addrReg=( ushort )( Double )( xlSheet[row, 0].Value );
						prShortName=( string )( xlSheet[row, 1].Value );
						prName=( string )( xlSheet[row, 2].Value );
						prFullName=prName+" ("+prShortName+")";
						
						type=( ushort )( Double )( xlSheet[row, 3].Value );
						prRW=( ushort )( Double )( xlSheet[row, 4].Value );

						if ( type==3 )
							limitslist=( string )( xlSheet[row, 5].Value );
						// Per-row flags are reset here because they are declared outside the loop.
						prSecurity=Parameter_Class.SecurityEnum.None;
						prbtnvalue=1;
						prHEXedited=false;
						prAfterRefresh=false;
						WaitBefore=false;
						prRefreshOne=false;
						RefreshableList.Clear( );
						// Column 6 holds flags, each ended by '-': e.g. "D-R-$ABC-" sets OTK
						// security, then AfterRefresh, then RefreshOne with a link to parameter
						// ABC.
						disabledlist=( string )( xlSheet[row, 6].Value );
						if ( disabledlist!=null )
						{
							int npos=0;
							// Each turn reads one token from pos up to the next '-'. A token
							// without a closing '-' (IndexOf gives -1) or an empty one ("--")
							// stops the parsing.
							for ( int pos=0 ; pos < disabledlist.Length ; pos=npos+1 )
							{
								npos=disabledlist.IndexOf( "-", pos );
								if ( npos<=pos )
									break;
								// For button rows (type 6) the first token is the value the button
								// writes, e.g. "5-D-" gives BtnValue 5 and OTK security.
								if ( ( pos==0 ) && ( type==6 ) ) prbtnvalue=ushort.Parse( disabledlist.Substring( 0, npos ) );
								else
								{
									// Only the first character of a token selects the flag; for
									// 'S' and 'D' the last one in the string decides Security.
									switch ( disabledlist[pos] )
									{
										case 'D':
											prSecurity=Parameter_Class.SecurityEnum.OTK;
											break;
										case 'S':
											prSecurity=Parameter_Class.SecurityEnum.Adjuster;
											break;
										case 'W':
											WaitBefore=true;
											break;
										case 'R':
											prAfterRefresh=true;
											break;
										case '$':
											prRefreshOne=true;
											// Keeps the name after '$' up to the dash, e.g. pos 4
											// and npos 8 in "D-R-$ABC-" give "ABC".
											RefreshableList.Add( disabledlist.Substring( pos+1, npos-pos-1 ) );
											break;
										case 'H':
											prHEXedited=true;
											break;
									}
								}
							}
						}
						// Codes 1 to 22 in column 3 map to parameter types; any other code is
						// created as Ushort.
						switch ( type )
						{
							case 1:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.Float, addrReg, limitslist );
								break;
							case 2:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.Ushort, addrReg, limitslist );
								break;
							case 3:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.List, addrReg, limitslist );
								break;
							case 4:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.String, addrReg, limitslist );
								break;
							case 5:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.Bool, addrReg, limitslist );
								break;
							case 6:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.GoGoBtn, addrReg, limitslist );
								break;
							case 7:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit1, addrReg, limitslist );
								break;
							case 8:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit2, addrReg, limitslist );
								break;
							case 9:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit3, addrReg, limitslist );
								break;
							case 10:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit4, addrReg, limitslist );
								break;
							case 11:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit5, addrReg, limitslist );
								break;
							case 12:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit6, addrReg, limitslist );
								break;
							case 13:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit7, addrReg, limitslist );
								break;
							case 14:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit8, addrReg, limitslist );
								break;
							case 15:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit9, addrReg, limitslist );
								break;
							case 16:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit10, addrReg, limitslist );
								break;
							case 17:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit11, addrReg, limitslist );
								break;
							case 18:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit12, addrReg, limitslist );
								break;
							case 19:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit13, addrReg, limitslist );
								break;
							case 20:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit14, addrReg, limitslist );
								break;
							case 21:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit15, addrReg, limitslist );
								break;
							case 22:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.bit16, addrReg, limitslist );
								break;
							default:
								p=new Parameter_Class( device, prFullName, prShortName, Parameter_Class.ParType.Ushort, addrReg, limitslist );
								break;
						}
						p.Name=prName;
						// Only the value 1 in column 4 makes the parameter read-only.
						p.ReadOnly=( prRW==1 );
						p.BtnValue=prbtnvalue;
						p.HEXedited=prHEXedited;
						p.Security=prSecurity;
						p.AfterRefresh=prAfterRefresh;
						p.RefreshOne=prRefreshOne;
						Parameter_Class pp=null;
						// Names are looked up among the parameters created so far, so a '$' link
						// must point to an earlier row; unknown names are dropped without a
						// message.
						foreach ( string item in RefreshableList )
						{
							pp=device.GetParameterByName( item );
							if ( pp!=null )
							{
								p.RefreshablePar.Add( pp );
							}
						}
						p.Wait=WaitBefore;
						device.ParametersList.Add( p );
						
						// Clustering: a row joins the current master when it has the master's
						// StartReg and its type code is not 6 to 22, and is then marked Grupped;
						// otherwise it becomes the new master. The master's own type is not
						// checked.
						if ( MasterClaster!=null )
						{
							if ( ( p.StartReg!=MasterClaster.StartReg ) || ( ( type>5 )&&( type<23 ) ) )
							{
								MasterClaster=p;
							} 
							else
							{
								MasterClaster.Claster.Add( p );
								p.Grupped=true;
							}
						} 
						else
							MasterClaster=p;
						row ++;
					}
				} 
				else
					return null;
				// Grid layout: cell [0,0] is the row count, [0,1] the column count, row 1 the
				// column widths, and cells from row 2 on name what goes in each grid cell.
				FilePath=DevicePath+"\\Grid.xls";
				fName="Grid.xls";
				if ( File.Exists( FilePath ) )
				{
					xlBook.Clear( );
					xlBook.Load( FilePath );
					if ( xlBook.Sheets.Count > 0 )
					{
						xlSheet=xlBook.Sheets[0];
						GridHeight=( int )( Double )( xlSheet[0, 0].Value );
						GridWidth=( int )( Double )( xlSheet[0, 1].Value );
						ColW=50;
						device.ColWidth=new int[GridWidth];
						for ( int c=0 ; c < GridWidth ; c ++ )
						{
							ColW=( int )( Double )( xlSheet[1, c].Value );
							device.ColWidth[c]=ColW;
						}
						device.ParamGrid=new Parameter_Class[GridHeight, GridWidth];
						for ( int row=0 ; row < GridHeight ; row ++ )
							for ( int col=0 ; col < GridWidth ; col ++ )
							{
								name=( string )( xlSheet[row+2, col].Value );
								// An empty cell becomes a blank placeholder, so every grid slot is
								// non-null after loading.
								if ( name==null )
								{
									device.ParamGrid[row, col]=new Parameter_Class( device, "", "", Parameter_Class.ParType.None, 0, "" );
								} 
								else if ( name[0]=='#' )
								{
									// '#' marks a plain text label; the text after it becomes the
									// placeholder's name.
									device.ParamGrid[row, col]=new Parameter_Class( device, name.Remove( 0, 1 ), "", Parameter_Class.ParType.None, 0, "" );
								} 
								else if ( name[0]=='>' )
								{
									// '>' marks an exchange switch, which is on by default; ">0"
									// starts it off, and during polling an off switch skips the
									// rest of its row.
									p=new Parameter_Class( device, "", "", Parameter_Class.ParType.ExchangeSwitch, 0, "" );
									if ( name.Length>1 )
									{
										name=name.Remove( 0, 1 );
										if ( name[0]=='0' )
											p.BoolVal=false;
									}
									device.ParamGrid[row, col]=p;
								} 
								else    // простой параметр или ссылка на параметр
								{
									parPrefix="";
									// '$' marks the parameter for cyclic polling and '&'
									// additionally for graphing. They are checked in this order,
									// so "$&X" ends with prefix "&".
									if ( name[0]=='$' )
									{
										parPrefix="$";
										name=name.Remove( 0, 1 );
									} 
									if ( name[0]=='&' )
									{
										parPrefix="&";
										name=name.Remove( 0, 1 );
									}

									p=device.GetParameterByName( name );
									// A name that matches no parameter becomes a None placeholder
									// with the text "Неверно задан" and the bad name as its
									// ShortName.
									if ( p==null )
										device.ParamGrid[row, col]=new Parameter_Class( device, "Неверно задан", name, Parameter_Class.ParType.None, 0, "" );
									else
									{
										// The grid cell refers to the same object that is in
										// ParametersList, so marks set here are visible everywhere
										// that parameter is used.
										device.ParamGrid[row, col]=p;
										if ( parPrefix=="$" )
											p.Exchangeable=true;
										if ( parPrefix=="&" )
										{
											p.Exchangeable=true;
											p.GraphExchangeable=true;
										}
									}
								}
							}
					}
				}
				// Same layout and prefixes as Grid.xls, except that '>' always creates an exchange
				// switch that is on.
				FilePath=DevicePath+"\\OTKGrid.xls";
				fName="OTKGrid.xls";
				if ( File.Exists( FilePath ) )
				{
					xlBook.Clear( );
					xlBook.Load( FilePath );
					if ( xlBook.Sheets.Count>0 )
					{
						xlSheet=xlBook.Sheets[0];
						GridHeight=( int )( Double )( xlSheet[0, 0].Value );
						GridWidth=( int )( Double )( xlSheet[0, 1].Value );
						ColW=50;
						device.OTKColWidth=new int[GridWidth];
						for ( int c=0 ; c < GridWidth ; c ++ )
						{
							ColW=( int )( Double )( xlSheet[1, c].Value );
							device.OTKColWidth[c]=ColW;
						}
						device.OTKGrid=new Parameter_Class[GridHeight, GridWidth];
						for ( int row=0 ; row < GridHeight ; row ++ )
							for ( int col=0 ; col < GridWidth ; col ++ )
							{
								name=( string )( xlSheet[row+2, col].Value );
								if ( name==null )
								{
									device.OTKGrid[row, col]=new Parameter_Class( device, "", "", Parameter_Class.ParType.None, 0, "" );
								} 
								else if ( name[0]=='#' )
								{
									device.OTKGrid[row, col]=new Parameter_Class( device, name.Remove( 0, 1 ), "", Parameter_Class.ParType.None, 0, "" );
								} 
								else if ( name[0]=='>' )
								{
									device.OTKGrid[row, col]=new Parameter_Class( device, "", "", Parameter_Class.ParType.ExchangeSwitch, 0, "" );
								} 
								else    // простой параметр или ссылка на параметр
								{
									parPrefix="";
									if ( name[0]=='$' )
									{
										parPrefix="$";
										name=name.Remove( 0, 1 );
									} 
									if ( name[0]=='&' )
									{
										parPrefix="&";
										name=name.Remove( 0, 1 );
									}

									p=device.GetParameterByName( name );
									if ( p==null )
										device.OTKGrid[row, col]=new Parameter_Class( device, "Неверно задан", name, Parameter_Class.ParType.None, 0, "" );
									else
									{
										device.OTKGrid[row, col]=p;
										if ( parPrefix=="$" )
											p.Exchangeable=true;
										if ( parPrefix=="&" )
										{
											p.Exchangeable=true;
											p.GraphExchangeable=true;
										}
									}
								}
							}
					}
				}
				// Same layout and prefixes as OTKGrid.xls.
				FilePath=DevicePath+"\\AdjusterGrid.xls";
				fName="AdjusterGrid.xls";
				if ( File.Exists( FilePath ) )
				{
					xlBook.Clear( );
					xlBook.Load( FilePath );
					if ( xlBook.Sheets.Count>0 )
					{
						xlSheet=xlBook.Sheets[0];
						GridHeight=( int )( Double )( xlSheet[0, 0].Value );
						GridWidth=( int )( Double )( xlSheet[0, 1].Value );
						ColW=50;
						device.AdjusterColWidth=new int[GridWidth];
						for ( int c=0 ; c < GridWidth ; c ++ )
						{
							ColW=( int )( Double )( xlSheet[1, c].Value );
							device.AdjusterColWidth[c]=ColW;
						}
						device.AdjusterGrid=new Parameter_Class[GridHeight, GridWidth];
						for ( int row=0 ; row < GridHeight ; row ++ )
							for ( int col=0 ; col < GridWidth ; col ++ )
							{
								name=( string )( xlSheet[row+2, col].Value );
								if ( name==null )
								{
									device.AdjusterGrid[row, col]=new Parameter_Class( device, "", "", Parameter_Class.ParType.None, 0, "" );
								} 
								else if ( name[0]=='#' )
								{
									device.AdjusterGrid[row, col]=new Parameter_Class( device, name.Remove( 0, 1 ), "", Parameter_Class.ParType.None, 0, "" );
								} 
								else if ( name[0]=='>' )
								{
									device.AdjusterGrid[row, col]=new Parameter_Class( device, "", "", Parameter_Class.ParType.ExchangeSwitch, 0, "" );
								} 
								else    // простой параметр или ссылка на параметр
								{
									parPrefix="";
									if ( name[0]=='$' )
									{
										parPrefix="$";
										name=name.Remove( 0, 1 );
									} 
									if ( name[0]=='&' )
									{
										parPrefix="&";
										name=name.Remove( 0, 1 );
									}

									p=device.GetParameterByName( name );
									if ( p==null )
										device.AdjusterGrid[row, col]=new Parameter_Class( device, "Неверно задан", name, Parameter_Class.ParType.None, 0, "" );
									else
									{
										device.AdjusterGrid[row, col]=p;
										if ( parPrefix=="$" )
											p.Exchangeable=true;
										if ( parPrefix=="&" )
										{
											p.Exchangeable=true;
											p.GraphExchangeable=true;
										}
									}
								}
							}
					}
				}
				// The picture is optional; without image.jpg Picture stays null.
				FilePath=DevicePath+"\\image.jpg";
				fName="image.jpg";
				if ( File.Exists( FilePath ) )
					device.Picture=Image.FromFile( FilePath );
				return device;
			}
			catch ( Exception x )
			{
				// The caller receives a device rather than null here, with the error text in its
				// name.
				return new Dev_Universal_Class( ParentPort, fName+": "+x.Message, Model, DevType, Address );
			}	
		}
		#endregion
	}
}
