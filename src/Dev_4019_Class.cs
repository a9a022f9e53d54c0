/*
 * Models an eight-channel analog input module on a MODBUS serial port. Most parameters are a
 * public field whose Read and Write methods move it to or from one fixed register via the ushort,
 * string or inherited float helpers. StartExchange runs Exchange on a worker thread that keeps the
 * port open and periodically reads the groups whose Checked flags are set into fields, eight chart
 * series and LastErrMsg, until StopEx is set or the voltage block fails. Most command methods
 * write a trigger register, then poll it every 500 ms until it stops reading 1.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;// Для работы со сглаживанием линий на графике
using System.Threading;  // Для работы с потоками
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using C1.C1Excel;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;
using C1.Win.C1Input;

namespace MODBUS_config
{
	/// <summary>
	/// Класс для 8-ми канальных модулей TORLAVO
	/// </summary>
	// Класс основанный на общем базовом класса DevBaseClass с добавлением специфических параметров и функций 

	public class Dev_4019_Class:DevBaseClass
	    {
		#region управление  Быстрым опросом устройства.
		// Параллельный поток быстрого  опроса всех параметров устройства
		public Thread ExchangeThread=null;
		// Функция очистки всех графиков
		public void ClearAllDates()
		    {
		    // Each series is cleared under a lock on the series object itself. ValueNRead holds
		    // the same lock while it appends and trims, so a clear from the UI thread cannot
		    // interleave with the worker's append-and-trim step on that series.
		    lock(Serie1) { Serie1.PointData.Clear();}
		    lock(Serie2) { Serie2.PointData.Clear();}
		    lock(Serie3) { Serie3.PointData.Clear();}
		    lock(Serie4) { Serie4.PointData.Clear();}
		    lock(Serie5) { Serie5.PointData.Clear();}
		    lock(Serie6) { Serie6.PointData.Clear();}
		    lock(Serie7) { Serie7.PointData.Clear();}
		    lock(Serie8) { Serie8.PointData.Clear();}
		    }

		// список сообщений об ошибках во время обмена
		public ArrayList LastErrMsg=new ArrayList();

		// Графики значений всех каналов, выводятся на вкладке Программы
		public ChartDataSeries Serie1 = new ChartDataSeries();
		public ChartDataSeries Serie2 = new ChartDataSeries();
		public ChartDataSeries Serie3 = new ChartDataSeries();
		public ChartDataSeries Serie4 = new ChartDataSeries();
		public ChartDataSeries Serie5 = new ChartDataSeries();
		public ChartDataSeries Serie6 = new ChartDataSeries();
		public ChartDataSeries Serie7 = new ChartDataSeries();
		public ChartDataSeries Serie8 = new ChartDataSeries();

		// задание цветов графика текущей секунды наработки
		public void SetGraphColor(int ID)
		    {
		    }

		// Конструктор модуля
		public Dev_4019_Class(SerialPortClass ParentPort, uint Model, byte Address)
		    {
		    // The constructor stores the port, model and MODBUS address that every register call
		    // below uses. It hooks the two command buttons to their click handlers and gives the
		    // eight chart series distinct colours and the labels Value1 to Value8, so channel N is
		    // always drawn by series N.
		    Name="TORLAVO (AnalogIN-8)";
		    this.ParentPort=ParentPort;
		    this.Model=Model;
		    this.Address=Address;
		    // Кнопки команд модуля
		    GoSelfCalibADCBtn.Text="Запуск самокалибровки";
		    // The handlers run on the thread that raises Click, normally the UI thread, and each
		    // one blocks that thread with 500 ms sleeps while it polls the module.
		    GoSelfCalibADCBtn.Click+=new EventHandler(GoSelfCalibADCBtn_Click);
		    GoSelfCalibADCBtn.BackColor=Color.Silver;
		    GoCompMeterBtn.Text="Измерить компенсаторы";
		    GoCompMeterBtn.Click+=new EventHandler(GoCompMeterBtn_Click);
		    GoCompMeterBtn.BackColor=Color.Silver;
		    // Внешний вид графиков
		    Serie1.SymbolStyle.Shape=SymbolShapeEnum.None;
		    // Every series gets the same style: no point markers and a solid line of thickness 2.
		    // Only the label and colour differ: red, green, blue, black, cyan, yellow, violet and
		    // orange for channels 1 to 8.
		    Serie1.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie1.LineStyle.Thickness=2;
		    Serie1.Label="Value1";
		    Serie1.LineStyle.Color=Color.Red;
		    Serie2.SymbolStyle.Shape=SymbolShapeEnum.None;
		    Serie2.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie2.LineStyle.Thickness=2;
		    Serie2.Label="Value2";
		    Serie2.LineStyle.Color=Color.Green;
		    Serie3.SymbolStyle.Shape=SymbolShapeEnum.None;
		    Serie3.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie3.LineStyle.Thickness=2;
		    Serie3.Label="Value3";
		    Serie3.LineStyle.Color=Color.Blue;
		    Serie4.SymbolStyle.Shape=SymbolShapeEnum.None;
		    Serie4.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie4.LineStyle.Thickness=2;
		    Serie4.Label="Value4";
		    Serie4.LineStyle.Color=Color.Black;
		    Serie5.SymbolStyle.Shape=SymbolShapeEnum.None;
		    Serie5.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie5.LineStyle.Thickness=2;
		    Serie5.Label="Value5";
		    Serie5.LineStyle.Color=Color.Cyan;
		    Serie6.SymbolStyle.Shape=SymbolShapeEnum.None;
		    Serie6.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie6.LineStyle.Thickness=2;
		    Serie6.Label="Value6";
		    Serie6.LineStyle.Color=Color.Yellow;
		    Serie7.SymbolStyle.Shape=SymbolShapeEnum.None;
		    Serie7.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie7.LineStyle.Thickness=2;
		    Serie7.Label="Value7";
		    Serie7.LineStyle.Color=Color.Violet;
		    Serie8.SymbolStyle.Shape=SymbolShapeEnum.None;
		    Serie8.LineStyle.Pattern=LinePatternEnum.Solid;
		    Serie8.LineStyle.Thickness=2;
		    Serie8.Label="Value8";
		    Serie8.LineStyle.Color=Color.Orange;
		    }

		// Сколько последних значений всех параметров хранить в памяти для вывода на график
		public int GraphPointCount=65536;

		// Делегат метода vызываемого по заверщению потока быстрого опроса (метод будет вызываться в параллельном потоке!)
		public delegate void AfterThread(Dev_4019_Class Dev);
		// Метод, вызываемый по окончанию работы потока быстрого опроса
		private AfterThread ThFinish=null;

		// Функция запуска потока быстрого опроса - возвращает false, если быстрый опрос уже был запущен ранее
		public bool StartExchange(AfterThread Finish)
		    {
		    // ExchangeThread is set back to null only in Exchange's finally block. A second call
		    // while a poll thread is still alive therefore returns false and leaves the running
		    // thread and its stored callback alone.
		    if(ExchangeThread!=null) return false;  // уже есть другой запущенный поток
		    // Stored before the thread starts so that Exchange's finally block can see it. Passing
		    // null is allowed and means nothing is called when the thread ends.
		    ThFinish=Finish;  // Финишный метод вызываемый потоком
		    // The thread is not marked as background, so by the Thread default it keeps the
		    // process alive until Exchange returns.
		    ExchangeThread=new Thread(this.Exchange); // создание потока
		    ExchangeThread.Start(); // запуск потока
		    return true;
		    }

		/// <summary>
		/// This is the gap between the starts of two poll passes. The loop only wakes every 100 ms,
		/// so the real spacing is rounded up to the next tick, provided the reads finish in time.
		/// With 300 a pass starts about every 300 ms, and with 250 also about every 300 ms.
		/// </summary>
		public int ExPeriod=300; // Период быстрого опроса в миллисекундах
		/// <summary>
		/// Starts at the object's creation time, so the first pass after StartExchange runs on the
		/// first 100 ms tick. It is only moved forward inside the loop.
		/// </summary>
		public DateTime NextEx=DateTime.Now; // Время следующего быстрого опроса

		// Функция длительного цикла быстрого опроса (запускается в параллельном потоке)
		public void Exchange()
		    {
			#region Обработка ошибок
			// ErrMsg receives each helper's result, where an empty string means success.
			// TLastErrMsg buffers this pass's failures so that LastErrMsg is locked once per pass
			// rather than once per read.
			string ErrMsg;
			ArrayList TLastErrMsg=new ArrayList();
			try
				{
			#endregion

			    // OpenPort's result decides whether polling happens at all. If it returns false,
			    // the thread falls straight through to finally, which still calls Close and the
			    // finish callback. While the port stays open here, ReadUshort and the other
			    // helpers find it open and do not open or close it per call.
			    if(ParentPort.OpenPort()) // открытие порта
				{
				// Guards against a zero period, which would schedule every pass at once. Any value
				// below 100 behaves like 100 anyway because of the sleep below.
				if(ExPeriod==0) ExPeriod=10; // Подстраховка
				// This method only reads StopEx; setting it elsewhere ends the loop. It is also
				// tested between individual reads, so a stop takes effect within one register
				// exchange rather than after a whole pass.
				while (!StopEx)  // цикл работы потока (выход из цикла - по запросу StopEx)
				    {
					// Sleeping before the schedule check keeps an idle loop from spinning. It also
					// sets the scheduling resolution at about 100 ms.
					Thread.Sleep(100);  // ожидание чтобы не загружполностью процессор
					// время запрашивать новые значения
					if(NextEx<=DateTime.Now)
					    {
					    // The next deadline is fixed before the reads, so read time counts towards
					    // the period. With ExPeriod 300 and a 200 ms pass, the next pass starts
					    // about 100 ms after this one ends. If a pass lasts longer than the
					    // period, the next one starts on the very next tick.
					    NextEx=DateTime.Now.AddMilliseconds(ExPeriod);


					    // Опрос значений напряжения
					    if(ValueNormChecked)
						{
						// Voltage block: the eight ValueNorm registers 0 to 7 are read one at a
						// time, and each failure adds its text to the pass buffer.
						ErrMsg=ValueNorm1Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						ErrMsg=ValueNorm2Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						#region Обработка запроса на выход из быстрого потока
						// Inside these if-blocks, break leaves the while loop, not just the block,
						// so a stop request ends the thread at once. Errors already buffered in
						// TLastErrMsg for this pass are then dropped, not merged into LastErrMsg.
						if(StopEx) break;
						#endregion
						ErrMsg=ValueNorm3Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						ErrMsg=ValueNorm4Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueNorm5Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						ErrMsg=ValueNorm6Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueNorm7Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						ErrMsg=ValueNorm8Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);
						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						}
					    // TLastErrMsg is emptied at the end of every pass, so here it holds only
					    // this pass's voltage-block errors. The test is therefore true only when
					    // all eight ValueNorm reads failed. With ValueNormChecked false the buffer
					    // is empty at this point and the test never fires.
					    if(TLastErrMsg.Count>7)
						{ // слишком много ошибок - короткий ответ модуля
						lock(LastErrMsg.SyncRoot)
						    {
						    LastErrMsg.Clear();
						    // The log is replaced rather than appended to, so the UI is left with
						    // just the single stop message instead of the individual read errors.
						    LastErrMsg.Add(Constants.ExchangeErrStopText);
						    }
						// Leaves the while loop and ends polling. The finally block then closes
						// the port and reports completion exactly as for a normal stop.
						break;
						}
					    // Опрос значений температуры
					    if(ValueChecked)
						{
						// Temperature block: each ValueNRead also appends a timestamped point to
						// its chart series. This block runs by default because ValueChecked starts
						// true.
						ErrMsg=Value1Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=Value2Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=Value3Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=Value4Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=Value5Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=Value6Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=Value7Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=Value8Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						}
					    // Опрос значений наклона
					    if(ValueAttrChecked|ValueErrorChecked|ValueTimeChecked)
						{
						// The non-short-circuit | on bools gives the same result as ||, so any of
						// the three flags starts the block. Only the eight ValueAttr float
						// registers are read; ValueErrorN and ValueTimeN are left as they are.
						ErrMsg=ValueAttr1Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueAttr2Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueAttr3Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueAttr4Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueAttr5Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueAttr6Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueAttr7Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=ValueAttr8Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						}
					    // Опрос значений TempComp
					    if(TempCompChecked)
						{
						// Reads the two compensator temperatures. TempCompChecked also starts
						// true, so with the default flags a pass makes ten reads: eight Value
						// floats plus these two.
						ErrMsg=TempComp1Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						ErrMsg=TempComp2Read();
						if(ErrMsg!="") TLastErrMsg.Add(ErrMsg);

						#region Обработка запроса на выход из быстрого потока
						if(StopEx) break;
						#endregion
						}
					    // Сообщения об ошибках обмена
					    lock(LastErrMsg.SyncRoot)
						{ 
						// Merges this pass's errors under the list's SyncRoot, which any other
						// thread reading LastErrMsg must also lock. The log is then trimmed from
						// the front to the 100 newest messages; for example, 95 old plus 10 new
						// leaves the newest 100.
						LastErrMsg.AddRange(TLastErrMsg);
						TLastErrMsg.Clear();
						while(LastErrMsg.Count>100) LastErrMsg.RemoveAt(0);
						}
					    }
					}
				}
			    } // выход из потока
			#region Обработка ошибок
			catch (Exception ex)
				{
				// The message goes on top of whatever this pass had already logged.
				lock(LastErrMsg.SyncRoot) LastErrMsg.Add("Exchange 4019 thread error:  "+ex.Message);
				}
			#endregion
			#region закрытие порта, установка семафора
			finally
				{
				// Runs on every exit path: a normal stop, the error-count stop, a failed OpenPort
				// or an exception. The order is close the port, run the callback, then clear
				// ExchangeThread.
				ParentPort.Close();  // закрытие порта
				// The callback runs on this worker thread, so anything it does to form controls
				// has to be marshalled to the UI thread. ExchangeThread is still non-null while it
				// runs, so calling StartExchange from inside the callback returns false.
				if(ThFinish!=null) ThFinish(this);  // вызов метода завершения потока (в параллельном потоке!)
				// Clearing the reference last is what allows StartExchange to succeed again.
				ExchangeThread=null;
				}
			#endregion
		    }
		#endregion

		// Атрибуты, не являющиеся конфигурационными:

		// Промежуточные функции для чтения/записи значений вообще
		public string ReadUshort(ushort StartReg, ref ushort Val, string ValName)
		    {
		    // Reads one 16-bit register with ReadRegisters04 into Val and returns "" on success or
		    // "ValName - error text" on failure. If the port was closed, it is opened for this
		    // single call and closed again right after the exchange. The method therefore works
		    // both inside the poll thread, where the port stays open, and on its own.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			// OpenPort's return value is not used; the Opened test below decides. If opening
			// failed, IsClosed is true but nothing is closed, because the method goes on to return
			// the not-open text.
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			// Asks for exactly one register. A reply can still come back empty, which the Length
			// check below covers.
			ushort[] res=ParentPort.ReadRegisters04(Address,StartReg ,1,ref ErrCode);
			// The port is released before the result is examined, so a temporary open never
			// outlives the call, whether or not the read succeeded.
			if(IsClosed) ParentPort.Close();
			if(res!=null)
			    {
			    // Val is written only when at least one register came back. After a failed or
			    // empty reply the caller's field keeps its previous value, so every Read wrapper
			    // leaves the old data in place on error.
			    if(res.Length>0) Val=res[0];
			    }
			else
			    return ValName+" - "+ParentPort.DecryptError(ErrCode);
			// The empty string is the success marker that every caller tests with ErrMsg!="".
			return "";
			}
		    // порт не открыт
		    return ParentPort.DecryptError(247);
		    }

		/// <summary>
		/// Writes one register with WriteRegisters10. Only if the module accepted the write does it
		/// copy Val into destVal, so the cached field mirrors the device. On failure destVal is
		/// untouched and "ValName - error text" is returned. Port handling is the same as in
		/// ReadUshort.
		/// </summary>
		public string WriteUshort(ushort StartReg, ushort Val, ref ushort destVal, string ValName)
		    {
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			// The write helper takes an array, so the single value is wrapped in a one-element
			// array and sent with count 1.
			ushort[] data=new ushort[1] {Val};
			bool res=ParentPort.WriteRegisters10(Address, StartReg, 1, data, ref ErrCode);
			if(IsClosed) ParentPort.Close();
			if(!res)
			    return ValName+" - "+ParentPort.DecryptError(ErrCode);
			// Updated only after a successful write, so the field never shows a value the module
			// refused.
			destVal=Val;
			return "";
			}
		    // порт не открыт
		    return ParentPort.DecryptError(247);
		    }		    

		// Строковые значения хранятся в регистрах в формате два байта на регистр
		public string ReadString(ushort StartReg, ushort Length, ref string Val, string ValName)
		    {
		    // Reads Length consecutive registers and unpacks two characters from each. The port is
		    // opened and closed around the call exactly as in ReadUshort.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{		    
			byte ErrCode=0;
	                ParentPort.ReadTimout=500; // Для этого параметра увеличиваем время ожидания ответа т.к. очень медленно читается последовательный номер
			// The longer timeout applies to this one request only and is set back straight after,
			// before the result is checked.
			ushort[] res=ParentPort.ReadRegisters04(Address, StartReg ,Length,ref ErrCode);
    	                ParentPort.ReadTimout=0;  // Для следующих запросов - дефолтное время ожидания ответа модуля
			if(IsClosed) ParentPort.Close();
			if(res!=null)
			    {
			    // Val is cleared and rebuilt only when the read succeeded, so a failed read keeps
			    // the old text.
			    Val="";
			    foreach(ushort Reg in res)
				{
				// High byte first: a register holding 0x4142 gives 'A' then 'B'. Every register
				// yields exactly two characters, so the result is always 2 × Length long and keeps
				// any trailing spaces or zero bytes the registers contain.
				char Char1=Convert.ToChar((Reg & 0xFF00)>>8);
				char Char2=Convert.ToChar((Reg & 0x00FF));
				Val+=Char1.ToString()+Char2.ToString();
				}
			    }
			else
			    return ValName+" - "+ParentPort.DecryptError(ErrCode);
			return "";
			}
		    // порт не открыт
		    return ParentPort.DecryptError(247);
		    }		    
		
		// Запись строки (даже если записываются нечетное количество букв)
		public string WriteString(ushort StartReg, string Val, ushort count, ref string destVal, string ValName)
		    {
		    // Writes Val into count registers, two characters per register, after forcing the
		    // string to exactly count*2 characters. The port is opened and closed around the call
		    // as in the other helpers.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			// Длина строки должна быть макс count и кратна 2 байтам, причем два верхних байта не используются
			string SData=Val;
			// With count 8, a 20-character string is cut to its first 16 characters. "ABC" is
			// padded with 13 spaces to 16 characters. After these two lines the string is always
			// exactly count*2 long.
			if(SData.Length>count*2) SData=SData.Substring(0,count*2); // Строка не может быть длиннее count байтов
			while(SData.Length<count*2) SData+=" "; // Строка должна быть кратна двум

			// формирование ushort массива из символьной строки, дополненной в конце пробелами до длины кратной двум байтам
			// В первых двух байтах значащие буквы строки, во вторых - 0
			int CharCount=SData.Length>>1; // Количество регистров, занимаемых строкой
			// Walks the padded string two characters at a time, so register i takes characters 2i
			// and 2i+1.
			byte CharNum=0; // Номер считываемой буквы
			ushort[] SDat=new ushort[CharCount]; // массив регистров
			for(int i=0; i<CharCount; i++)
			    {
			    // The first character goes into the high byte and the second into the low byte,
			    // the mirror of ReadString, so "AB" becomes 0x4142.
			    SDat[i]=(ushort)((SData[CharNum]<<8)|(SData[CharNum+1]));
			    CharNum+=2;
			    }

			// запись строки в устройство
			byte ErrCode=0;
			// Sends all registers in one request starting at StartReg. CharCount equals count
			// because the string was normalised to count*2 characters.
			bool res=ParentPort.WriteRegisters10(Address, StartReg, (ushort)CharCount, SDat, ref ErrCode);
			if(IsClosed) ParentPort.Close();
			if(!res)
			    return ValName+" - "+ParentPort.DecryptError(ErrCode);
			// destVal gets the caller's unmodified Val. After writing "ABC" the field holds "ABC",
			// while the registers were sent "ABC" plus 13 spaces, which is the form a later
			// ReadString returns.
			destVal=Val;
			return "";
			}
		    // порт не открыт
		    return ParentPort.DecryptError(247);
		    }		    

		// Функция устновки/сброса быстрого опроса в зависимости от выбора пользователя
		public void SetExchangeEnable()
		    {
		    // Bit N-1 of ExchangeEnable controls series N: a set bit shows the series and a clear
		    // bit excludes it from the chart. For example, 0x05 shows series 1 and 3 only, and the
		    // default 0xFF shows all eight. Only the display changes; Exchange does not consult
		    // ExchangeEnable.
		    Serie1.Display=((ExchangeEnable & 0x01)==0x01) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    Serie2.Display=((ExchangeEnable & 0x02)==0x02) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    Serie3.Display=((ExchangeEnable & 0x04)==0x04) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    Serie4.Display=((ExchangeEnable & 0x08)==0x08) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    Serie5.Display=((ExchangeEnable & 0x10)==0x10) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    Serie6.Display=((ExchangeEnable & 0x20)==0x20) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    Serie7.Display=((ExchangeEnable & 0x40)==0x40) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    Serie8.Display=((ExchangeEnable & 0x80)==0x80) ? SeriesDisplayEnum.Show : SeriesDisplayEnum.Exclude;
		    }
		
		// Конфигурационные параметры модуля

		// Разрешение быстрого опроса по каждому каналу (можно читать/записывать)
		public byte ExchangeEnable=0xFF;

		// Четный ли используется нулевой бит в протоколе или нет (только записывается в устройство, включается при старте рограммы автоматически)
		public ushort ENCN=0;
		/// <summary>
		/// ENCN is register 220. The Read and Write wrappers only supply the address and the name
		/// used in error texts.
		/// </summary>
		public string ENCNRead()
		    {
		    return ReadUshort(220, ref ENCN, "ENCN");
		    }
		public string ENCNWrite(ushort Val)
		    {
		    return WriteUshort(220, Val, ref ENCN, "ENCN(WR)");
		    }

		// Код ошибки модуля (опрашивается при подключении, остальное время только отображается в программе)
		public ushort DeviceError=0;
		/// <summary>
		/// DeviceError is the single register 1605, read and written as a raw number.
		/// </summary>
		public string DeviceErrorRead()
		    {
		    return ReadUshort(1605, ref DeviceError, "DeviceError");
		    }
		public string DeviceErrorWrite(ushort Val)
		    {
		    return WriteUshort(1605, Val, ref DeviceError, "DeviceError(WR)");
		    }
		// Текстовое описание устройства, хранится в виде 16ти char в формате (первый байт 
		//  регистра - первый char как два разных числа в ANSII кодировке)
		// В случае если в строке нечетное количество символов - последние 8 бит отбрасываются
		// В случае если в строке 9 и более символов - строка не записывается целиком а записываются только первые 8
		public string TEXT="";
		/// <summary>
		/// TEXT spans eight registers starting at 1038, which is sixteen characters, and goes
		/// through the string helpers.
		/// </summary>
		public string TEXTRead()
		    {
		    return ReadString(1038, 8, ref TEXT, "TEXT");
		    }
		/// <summary>
		/// Because WriteString pads to sixteen characters with spaces, a shorter text comes back
		/// from TEXTRead with trailing spaces.
		/// </summary>
		public string TEXTWrite(string Val)
		    {
		    return WriteString(1038, Val, 8, ref TEXT, "TEXT(WR)");
		    }

		// Значения входных сигналов (опрашиваются при включении быстрого опроса)
		public bool ValueNormChecked=false;
		/// <summary>
		/// Raw 16-bit readings stored without any scaling: ValueNorm1 comes from register 0, up to
		/// ValueNorm8 from register 7.
		/// </summary>
		public ushort ValueNorm1=0;
		public ushort ValueNorm2=0;
		public ushort ValueNorm3=0;
		public ushort ValueNorm4=0;
		public ushort ValueNorm5=0;
		public ushort ValueNorm6=0;
		public ushort ValueNorm7=0;
		public ushort ValueNorm8=0;
		/// <summary>
		/// Unlike ValueNRead, these wrappers do not touch the chart series; they only refresh the
		/// field.
		/// </summary>
		public string ValueNorm1Read()
		    {
		    return ReadUshort(0, ref ValueNorm1, "ValueNorm1");
		    }
		public string ValueNorm2Read()
		    {
		    return ReadUshort(1, ref ValueNorm2, "ValueNorm2");
		    }
		public string ValueNorm3Read()
		    {
		    return ReadUshort(2, ref ValueNorm3, "ValueNorm3");
		    }
		public string ValueNorm4Read()
		    {
		    return ReadUshort(3, ref ValueNorm4, "ValueNorm4");
		    }
		public string ValueNorm5Read()
		    {
		    return ReadUshort(4, ref ValueNorm5, "ValueNorm5");
		    }
		public string ValueNorm6Read()
		    {
		    return ReadUshort(5, ref ValueNorm6, "ValueNorm6");
		    }
		public string ValueNorm7Read()
		    {
		    return ReadUshort(6, ref ValueNorm7, "ValueNorm7");
		    }
		public string ValueNorm8Read()
		    {
		    return ReadUshort(7, ref ValueNorm8, "ValueNorm8");
		    }

		// Списки имен для выбора - должны быть хранить такие же индексы как и на устройстве MODBUS
		// Можно сделать выпадащие списки в строках Combo
		public static string SensTypes="+/- 15mV|+/- 50mV|+/- 100mV|+/- 500mV|+/- 1V|+/- 2,5V|+/- 20mA|4...20mA|+/- 10V|+/- 5V|+/- 1V|+/- 20V|+/- 5mA|+/- 20mA|ТЖК (J)|ТХА (K)|ТМКн (T)|ТХКн (E )|ТПП (R )|ТПП (S)|ТПР (B)|ТХК (L)|ТНН (N)|ТВР (A-1)|ТВР (A-2)|ТВР (A-3)";
		/// <summary>
		/// Each SensTypeN holds the numeric code as read from the module. IdToSensTypeName turns it
		/// into display text.
		/// </summary>
		public ushort SensType1=0;
		public ushort SensType2=0;
		public ushort SensType3=0;
		public ushort SensType4=0;
		public ushort SensType5=0;
		public ushort SensType6=0;
		public ushort SensType7=0;
		public ushort SensType8=0;
		// Тип входного сигнала
		public string SensType1Read()
		    {
		    // Stores the raw code; the UI needs IdToSensTypeName to show it as one of the
		    // SensTypes choices.
		    return ReadUshort(200, ref SensType1, "SensType1");
		    }
		public string SensType1Write(string Val)
		    {
		    // The UI passes display text, which SensTypeNameToId converts back to a code before
		    // writing. On success the field caches that code, not the text.
		    return WriteUshort(200, SensTypeNameToId(Val), ref SensType1, "SensType1(WR)");
		    }
		public string SensType2Read()
		    {
		    return ReadUshort(201, ref SensType2, "SensType2");
		    }
		public string SensType2Write(string Val)
		    {
		    return WriteUshort(201, SensTypeNameToId(Val), ref SensType2, "SensType2(WR)");
		    }
		public string SensType3Read()
		    {
		    return ReadUshort(202, ref SensType3, "SensType3");
		    }
		public string SensType3Write(string Val)
		    {
		    return WriteUshort(202, SensTypeNameToId(Val), ref SensType3, "SensType3(WR)");
		    }
		public string SensType4Read()
		    {
		    return ReadUshort(203, ref SensType4, "SensType4");
		    }
		public string SensType4Write(string Val)
		    {
		    return WriteUshort(203, SensTypeNameToId(Val), ref SensType4, "SensType4(WR)");
		    }
		public string SensType5Read()
		    {
		    return ReadUshort(204, ref SensType5, "SensType5");
		    }
		public string SensType5Write(string Val)
		    {
		    return WriteUshort(204, SensTypeNameToId(Val), ref SensType5, "SensType5(WR)");
		    }
		public string SensType6Read()
		    {
		    return ReadUshort(205, ref SensType6, "SensType6");
		    }
		public string SensType6Write(string Val)
		    {
		    return WriteUshort(205, SensTypeNameToId(Val), ref SensType6, "SensType6(WR)");
		    }
		public string SensType7Read()
		    {
		    return ReadUshort(206, ref SensType7, "SensType7");
		    }
		public string SensType7Write(string Val)
		    {
		    return WriteUshort(206, SensTypeNameToId(Val), ref SensType7, "SensType7(WR)");
		    }
		public string SensType8Read()
		    {
		    return ReadUshort(207, ref SensType8, "SensType8");
		    }
		public string SensType8Write(string Val)
		    {
		    return WriteUshort(207, SensTypeNameToId(Val), ref SensType8, "SensType8(WR)");
		    }
		// Функции трансляции для имен сенсоров
		// Функции трансляции тупо по-пунктам, можно сделать и по регулярным выражениям
		public string IdToSensTypeName(ushort Id)
		    {
		    // The case labels 0x00 to 0x19 follow the same order as the SensTypes list, so an
		    // entry's position in that pipe-separated list is its code. For example, "4...20mA" is
		    // entry 7 and case 0x07.
		    switch(Id)
			{
			case 0x00: return "+/- 15mV";
			case 0x01: return "+/- 50mV";
			case 0x02: return "+/- 100mV";
			case 0x03: return "+/- 500mV";
			case 0x04: return "+/- 1V";
			case 0x05: return "+/- 2,5V";
			case 0x06: return "+/- 20mA";
			case 0x07: return "4...20mA";
			
			case 0x08: return "+/- 10V";
			case 0x09: return "+/- 5V";
			// This text is also returned for 0x04, so the name alone does not identify the code.
			// Converting it back always yields 0x04.
			case 0x0A: return "+/- 1V";
			case 0x0B: return "+/- 20V";
			case 0x0C: return "+/- 5mA";
			// Same text as 0x06; SensTypeNameToId returns 0x06 for it, because the search stops at
			// the first match.
			case 0x0D: return "+/- 20mA";

			case 0x0E: return "ТЖК (J)";
			case 0x0F: return "ТХА (K)";
			
			case 0x10: return "ТМКн (T)";
			case 0x11: return "ТХКн (E )";
			
			case 0x12: return "ТПП (R )";
			case 0x13: return "ТПП (S)";
			case 0x14: return "ТПР (B)";
			
			case 0x15: return "ТХК (L)";
			case 0x16: return "ТНН (N)";
			
			case 0x17: return "ТВР (A-1)";
			case 0x18: return "ТВР (A-2)";
			case 0x19: return "ТВР (A-3)";
			}
		    // Any code above 0x19 gives an empty string.
		    return "";
		    }
		public ushort SensTypeNameToId(string name)
		    {
		    // Linear search: tries codes 0, 1, 2 and so on until IdToSensTypeName returns the
		    // given text. For "ТХА (K)" it stops at 15. Duplicated texts resolve to their first
		    // code.
		    string Curname="";
		    // i starts at -1 and Curname at "", so an empty name never enters the loop and the
		    // method returns (ushort)-1, which is 65535.
		    int i=-1;
		    while(Curname!=name)
			{
			i++;
			// An unknown name runs through every code. Once i passes 100 the loop stops and 101 is
			// returned, a code the table has no text for.
			if(i>100) break;
			Curname=IdToSensTypeName((ushort)i);
			}
		    return (ushort)i;
		    }

		// Текущие значения параметров
		public bool ValueChecked=true;
		/// <summary>
		/// Measured channel values, refreshed by ValueNRead in the poll loop and copied into the
		/// chart series at the same time.
		/// </summary>
		public float Value1=0;
		public float Value2=0;
		public float Value3=0;
		public float Value4=0;
		public float Value5=0;
		public float Value6=0;
		public float Value7=0;
		public float Value8=0;
		// Текущее значение сырого входного сигнала до применения калибровочных коэффициентов (32-бита, float, считывается только по команде)
		public float LatchValue1=0;
		/// <summary>
		/// LatchValueN fields come from registers 1328 to 1342 and are filled only when
		/// LatchValueNRead is called; Exchange never reads them.
		/// </summary>
		public float LatchValue2=0;
		public float LatchValue3=0;
		public float LatchValue4=0;
		public float LatchValue5=0;
		public float LatchValue6=0;
		public float LatchValue7=0;
		public float LatchValue8=0;

		/// <summary>
		/// Reads the float at register 1280; channel N sits at 1280 + 2·(N-1), because each float
		/// takes two 16-bit registers. It then records a chart point.
		/// </summary>
		public string Value1Read()
		    {
		    // The error text is kept and returned after the chart update. The point is therefore
		    // added even when the read failed, in which case it repeats the last stored Value1.
		    string ErrMsg=ReadFloat(1280, ref Value1, "Value1");
		    lock (Serie1) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			// With GraphPointCount at 0 or 1, no history is recorded at all.
			if(GraphPointCount>1)
			    {
			    Serie1.X.Add(DateTime.Now);
			    Serie1.Y.Add(Value1);
    	    		    // Trims from the oldest end until the series holds at most GraphPointCount
    	    		    // points. With the default 65536 and a 300 ms period, that is about five
    	    		    // and a half hours of history. X and Y are removed together so their
    	    		    // indexes stay paired.
    	    		    while(Serie1.X.Length>GraphPointCount)
				{
				Serie1.X.RemoveAt(0);
				Serie1.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		public string Value2Read()
		    {
		    string ErrMsg=ReadFloat(1282, ref Value2, "Value2");
		    lock (Serie2) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			if(GraphPointCount>1)
			    {
			    Serie2.X.Add(DateTime.Now);
			    Serie2.Y.Add(Value2);
    	    		    while(Serie2.X.Length>GraphPointCount)
				{
				Serie2.X.RemoveAt(0);
				Serie2.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		public string Value3Read()
		    {
		    string ErrMsg=ReadFloat(1284, ref Value3, "Value3");
		    lock (Serie3) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			if(GraphPointCount>1)
			    {
			    Serie3.X.Add(DateTime.Now);
			    Serie3.Y.Add(Value3);
    	    		    while(Serie3.X.Length>GraphPointCount)
				{
				Serie3.X.RemoveAt(0);
				Serie3.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		public string Value4Read()
		    {
		    string ErrMsg=ReadFloat(1286, ref Value4, "Value4");
		    lock (Serie4) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			if(GraphPointCount>1)
			    {
			    Serie4.X.Add(DateTime.Now);
			    Serie4.Y.Add(Value4);
    	    		    while(Serie4.X.Length>GraphPointCount)
				{
				Serie4.X.RemoveAt(0);
				Serie4.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		public string Value5Read()
		    {
		    string ErrMsg=ReadFloat(1288, ref Value5, "Value5");
		    lock (Serie5) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			if(GraphPointCount>1)
			    {
			    Serie5.X.Add(DateTime.Now);
			    Serie5.Y.Add(Value5);
    	    		    while(Serie5.X.Length>GraphPointCount)
				{
				Serie5.X.RemoveAt(0);
				Serie5.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		public string Value6Read()
		    {
		    string ErrMsg=ReadFloat(1290, ref Value6, "Value6");
		    lock (Serie6) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			if(GraphPointCount>1)
			    {
			    Serie6.X.Add(DateTime.Now);
			    Serie6.Y.Add(Value6);
    	    		    while(Serie6.X.Length>GraphPointCount)
				{
				Serie6.X.RemoveAt(0);
				Serie6.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		public string Value7Read()
		    {
		    string ErrMsg=ReadFloat(1292, ref Value7, "Value7");
		    lock (Serie7) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			if(GraphPointCount>1)
			    {
			    Serie7.X.Add(DateTime.Now);
			    Serie7.Y.Add(Value7);
    	    		    while(Serie7.X.Length>GraphPointCount)
				{
				Serie7.X.RemoveAt(0);
				Serie7.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		public string Value8Read()
		    {
		    string ErrMsg=ReadFloat(1294, ref Value8, "Value8");
		    lock (Serie8) // Дополнительные потоки не должны никак влиять на данные графика - ставим блокировку
			{
			if(GraphPointCount>1)
			    {
			    Serie8.X.Add(DateTime.Now);
			    Serie8.Y.Add(Value8);
    	    		    while(Serie8.X.Length>GraphPointCount)
				{
				Serie8.X.RemoveAt(0);
				Serie8.Y.RemoveAt(0);
				}
			    }
			}
		    return ErrMsg;
		    }
		/// <summary>
		/// LatchValueN sits at 1328 + 2·(N-1). These reads have no chart side effect and are not
		/// part of the poll loop.
		/// </summary>
		public string LatchValue1Read()
		    {
		    return ReadFloat(1328, ref LatchValue1, "LatchValue1");
		    }
		public string LatchValue2Read()
		    {
		    return ReadFloat(1330, ref LatchValue2, "LatchValue2");
		    }
		public string LatchValue3Read()
		    {
		    return ReadFloat(1332, ref LatchValue3, "LatchValue3");
		    }
		public string LatchValue4Read()
		    {
		    return ReadFloat(1334, ref LatchValue4, "LatchValue4");
		    }
		public string LatchValue5Read()
		    {
		    return ReadFloat(1336, ref LatchValue5, "LatchValue5");
		    }
		public string LatchValue6Read()
		    {
		    return ReadFloat(1338, ref LatchValue6, "LatchValue6");
		    }
		public string LatchValue7Read()
		    {
		    return ReadFloat(1340, ref LatchValue7, "LatchValue7");
		    }
		public string LatchValue8Read()
		    {
		    return ReadFloat(1342, ref LatchValue8, "LatchValue8");
		    }

		// Наклон характеристики канала (опрашивается при включении быстрого опроса)
		public bool ValueAttrChecked=false;
		/// <summary>
		/// Any one of these three flags turns on the ValueAttr block in Exchange.
		/// </summary>
		public bool ValueErrorChecked=false;
		public bool ValueTimeChecked=false;
		/// <summary>
		/// ValueAttrN floats come from registers 1296 to 1310. ValueErrorN and ValueTimeN have no
		/// Read methods in this class.
		/// </summary>
		public float ValueAttr1=0;
		public ushort ValueError1=0;
		public ushort ValueTime1=0;
		public float ValueAttr2=0;
		public ushort ValueError2=0;
		public ushort ValueTime2=0;
		public float ValueAttr3=0;
		public ushort ValueError3=0;
		public ushort ValueTime3=0;
		public float ValueAttr4=0;
		public ushort ValueError4=0;
		public ushort ValueTime4=0;
		public float ValueAttr5=0;
		public ushort ValueError5=0;
		public ushort ValueTime5=0;
		public float ValueAttr6=0;
		public ushort ValueError6=0;
		public ushort ValueTime6=0;
		public float ValueAttr7=0;
		public ushort ValueError7=0;
		public ushort ValueTime7=0;
		public float ValueAttr8=0;
		public ushort ValueError8=0;
		public ushort ValueTime8=0;
		/// <summary>
		/// ValueAttrN lives at 1296 + 2·(N-1), straight after the eight Value floats at 1280 to
		/// 1294.
		/// </summary>
		public string ValueAttr1Read()
		    {
		    return ReadFloat(1296, ref ValueAttr1, "ValueAttr1");
		    }
		public string ValueAttr2Read()
		    {
		    return ReadFloat(1298, ref ValueAttr2, "ValueAttr2");
		    }
		public string ValueAttr3Read()
		    {
		    return ReadFloat(1300, ref ValueAttr3, "ValueAttr3");
		    }
		public string ValueAttr4Read()
		    {
		    return ReadFloat(1302, ref ValueAttr4, "ValueAttr4");
		    }
		public string ValueAttr5Read()
		    {
		    return ReadFloat(1304, ref ValueAttr5, "ValueAttr5");
		    }
		public string ValueAttr6Read()
		    {
		    return ReadFloat(1306, ref ValueAttr6, "ValueAttr6");
		    }
		public string ValueAttr7Read()
		    {
		    return ReadFloat(1308, ref ValueAttr7, "ValueAttr7");
		    }
		public string ValueAttr8Read()
		    {
		    return ReadFloat(1310, ref ValueAttr8, "ValueAttr8");
		    }

		// Температура компенсационных выводов (опрашивается при включении быстрого опроса)
		public bool TempCompChecked=true;
		public float TempComp1=0;
		public float TempComp2=0;
		/// <summary>
		/// TempComp1 and TempComp2 are the floats at 1540 and 1542, read in Exchange whenever
		/// TempCompChecked is set.
		/// </summary>
		public string TempComp1Read()
		    {
		    return ReadFloat(1540, ref TempComp1, "TempComp1");
		    }
		public string TempComp2Read()
		    {
		    return ReadFloat(1542, ref TempComp2, "TempComp2");
		    }

		// Применение встроенных (1) или внешних (0) компенсаторов температуры (запись из программы и при старте ПО)
		public ushort UseExtTcomp1=0;
		/// <summary>
		/// UseExtTcompN is a single-register flag at 1546 + N, so the eight flags cover 1547 to
		/// 1554.
		/// </summary>
		public ushort UseExtTcomp2=0;
		public ushort UseExtTcomp3=0;
		public ushort UseExtTcomp4=0;
		public ushort UseExtTcomp5=0;
		public ushort UseExtTcomp6=0;
		public ushort UseExtTcomp7=0;
		public ushort UseExtTcomp8=0;
		/// <summary>
		/// Display choices in code order: position 0 is "нет" and position 1 is "да".
		/// </summary>
		public static string UseExtNames="нет|да";
		/// <summary>
		/// Only codes 0 and 1 have names; any other value read from the module shows as an empty
		/// string.
		/// </summary>
		public string IdToUseExtName(ushort Id)
		    {
		    switch(Id)
			{
			case 0x00: return "нет";
			case 0x01: return "да";
			}
		    return "";
		    }
		/// <summary>
		/// Only the exact text "да" maps to 1. Every other string, including empty and null (a
		/// switch on null falls through), maps to 0, so unrecognised text writes 0.
		/// </summary>
		public ushort UseExtNameToId(string name)
		    {
		    switch(name)
			{
			case "да": return 1;
			}
		    return 0;
		    }
		public string UseExtTcomp1Read()
		    {
		    return ReadUshort(1547, ref UseExtTcomp1, "UseExtTcomp1");
		    }
		public string UseExtTcomp1Write(string Val)
		    {
		    // The display text is converted before writing, and on success the field caches the
		    // numeric flag, not the text.
		    return WriteUshort(1547, UseExtNameToId(Val), ref UseExtTcomp1, "UseExtTcomp1(WR)");
		    }
		public string UseExtTcomp2Read()
		    {
		    return ReadUshort(1548, ref UseExtTcomp2, "UseExtTcomp2");
		    }
		public string UseExtTcomp2Write(string Val)
		    {
		    return WriteUshort(1548, UseExtNameToId(Val), ref UseExtTcomp2, "UseExtTcomp2(WR)");
		    }
		public string UseExtTcomp3Read()
		    {
		    return ReadUshort(1549, ref UseExtTcomp3, "UseExtTcomp3");
		    }
		public string UseExtTcomp3Write(string Val)
		    {
		    return WriteUshort(1549, UseExtNameToId(Val), ref UseExtTcomp3, "UseExtTcomp3(WR)");
		    }
		public string UseExtTcomp4Read()
		    {
		    return ReadUshort(1550, ref UseExtTcomp4, "UseExtTcomp4");
		    }
		public string UseExtTcomp4Write(string Val)
		    {
		    return WriteUshort(1550, UseExtNameToId(Val), ref UseExtTcomp4, "UseExtTcomp4(WR)");
		    }
		public string UseExtTcomp5Read()
		    {
		    return ReadUshort(1551, ref UseExtTcomp5, "UseExtTcomp5");
		    }
		public string UseExtTcomp5Write(string Val)
		    {
		    return WriteUshort(1551, UseExtNameToId(Val), ref UseExtTcomp5, "UseExtTcomp5(WR)");
		    }
		public string UseExtTcomp6Read()
		    {
		    return ReadUshort(1552, ref UseExtTcomp6, "UseExtTcomp6");
		    }
		public string UseExtTcomp6Write(string Val)
		    {
		    return WriteUshort(1552, UseExtNameToId(Val), ref UseExtTcomp6, "UseExtTcomp6(WR)");
		    }
		public string UseExtTcomp7Read()
		    {
		    return ReadUshort(1553, ref UseExtTcomp7, "UseExtTcomp7");
		    }
		public string UseExtTcomp7Write(string Val)
		    {
		    return WriteUshort(1553, UseExtNameToId(Val), ref UseExtTcomp7, "UseExtTcomp7(WR)");
		    }
		public string UseExtTcomp8Read()
		    {
		    return ReadUshort(1554, ref UseExtTcomp8, "UseExtTcomp8");
		    }
		public string UseExtTcomp8Write(string Val)
		    {
		    return WriteUshort(1554, UseExtNameToId(Val), ref UseExtTcomp8, "UseExtTcomp8(WR)");
		    }

		// Коэффициенты компенсации смещения при разной температуре компенсаторов:
		// TCompOffset=k*OutTemp+b (опрашиваются при включении быстрого опроса)
		public float TCompOffset1=0;
		/// <summary>
		/// TCompOffsetN floats occupy 1555 + 2·(N-1), ending at 1569. The OffsetN floats follow at
		/// 1571 to 1585.
		/// </summary>
		public float TCompOffset2=0;
		public float TCompOffset3=0;
		public float TCompOffset4=0;
		public float TCompOffset5=0;
		public float TCompOffset6=0;
		public float TCompOffset7=0;
		public float TCompOffset8=0;
		// Смещения в температурных единицах для каждого измерителя (прибавляется к компенсации смещения и к измеренной температуре)
		public float Offset1=0;
		public float Offset2=0;
		public float Offset3=0;
		public float Offset4=0;
		public float Offset5=0;
		public float Offset6=0;
		public float Offset7=0;
		public float Offset8=0;
		/// <summary>
		/// The TCompOffset block starts at the odd address 1555 because it directly follows the
		/// eight single-register flags at 1547 to 1554.
		/// </summary>
		public string TCompOffset1Read()
		    {
		    return ReadFloat(1555, ref TCompOffset1, "TCompOffset1");
		    }
		public string TCompOffset1Write(float Val)
		    {
		    return WriteFloat(1555, Val, ref TCompOffset1, "TCompOffset1(wr)");
		    }
		public string TCompOffset2Read()
		    {
		    return ReadFloat(1557, ref TCompOffset2, "TCompOffset2");
		    }
		public string TCompOffset2Write(float Val)
		    {
		    return WriteFloat(1557, Val, ref TCompOffset2, "TCompOffset2(wr)");
		    }
		public string TCompOffset3Read()
		    {
		    return ReadFloat(1559, ref TCompOffset3, "TCompOffset3");
		    }
		public string TCompOffset3Write(float Val)
		    {
		    return WriteFloat(1559, Val, ref TCompOffset3, "TCompOffset3(wr)");
		    }
		public string TCompOffset4Read()
		    {
		    return ReadFloat(1561, ref TCompOffset4, "TCompOffset4");
		    }
		public string TCompOffset4Write(float Val)
		    {
		    return WriteFloat(1561, Val, ref TCompOffset4, "TCompOffset4(wr)");
		    }
		public string TCompOffset5Read()
		    {
		    return ReadFloat(1563, ref TCompOffset5, "TCompOffset5");
		    }
		public string TCompOffset5Write(float Val)
		    {
		    return WriteFloat(1563, Val, ref TCompOffset5, "TCompOffset5(wr)");
		    }
		public string TCompOffset6Read()
		    {
		    return ReadFloat(1565, ref TCompOffset6, "TCompOffset6");
		    }
		public string TCompOffset6Write(float Val)
		    {
		    return WriteFloat(1565, Val, ref TCompOffset6, "TCompOffset6(wr)");
		    }
		public string TCompOffset7Read()
		    {
		    return ReadFloat(1567, ref TCompOffset7, "TCompOffset7");
		    }
		public string TCompOffset7Write(float Val)
		    {
		    return WriteFloat(1567, Val, ref TCompOffset7, "TCompOffset7(wr)");
		    }
		public string TCompOffset8Read()
		    {
		    return ReadFloat(1569, ref TCompOffset8, "TCompOffset8");
		    }
		public string TCompOffset8Write(float Val)
		    {
		    return WriteFloat(1569, Val, ref TCompOffset8, "TCompOffset8(wr)");
		    }
		
		// Смещения
		public string Offset1Read()
		    {
		    // The Offset registers continue the same two-register stride straight after
		    // TCompOffset8 at 1569.
		    return ReadFloat(1571, ref Offset1, "Offset1");
		    }
		public string Offset1Write(float Val)
		    {
		    return WriteFloat(1571, Val, ref Offset1, "Offset1(wr)");
		    }
		public string Offset2Read()
		    {
		    return ReadFloat(1573, ref Offset2, "Offset2");
		    }
		public string Offset2Write(float Val)
		    {
		    return WriteFloat(1573, Val, ref Offset2, "Offset2(wr)");
		    }
		public string Offset3Read()
		    {
		    return ReadFloat(1575, ref Offset3, "Offset3");
		    }
		public string Offset3Write(float Val)
		    {
		    return WriteFloat(1575, Val, ref Offset3, "Offset3(wr)");
		    }
		public string Offset4Read()
		    {
		    return ReadFloat(1577, ref Offset4, "Offset4");
		    }
		public string Offset4Write(float Val)
		    {
		    return WriteFloat(1577, Val, ref Offset4, "Offset4(wr)");
		    }
		public string Offset5Read()
		    {
		    return ReadFloat(1579, ref Offset5, "Offset5");
		    }
		public string Offset5Write(float Val)
		    {
		    return WriteFloat(1579, Val, ref Offset5, "Offset5(wr)");
		    }
		public string Offset6Read()
		    {
		    return ReadFloat(1581, ref Offset6, "Offset6");
		    }
		public string Offset6Write(float Val)
		    {
		    return WriteFloat(1581, Val, ref Offset6, "Offset6(wr)");
		    }
		public string Offset7Read()
		    {
		    return ReadFloat(1583, ref Offset7, "Offset7");
		    }
		public string Offset7Write(float Val)
		    {
		    return WriteFloat(1583, Val, ref Offset7, "Offset7(wr)");
		    }
		public string Offset8Read()
		    {
		    return ReadFloat(1585, ref Offset8, "Offset8");
		    }
		public string Offset8Write(float Val)
		    {
		    return WriteFloat(1585, Val, ref Offset8, "Offset8(wr)");
		    }

		// Частота сети для работы фильтра входного АЦП
		public ushort FADC=0;
		/// <summary>
		/// Sixteen filter choices in code order, matching the IdToFADCName cases 0x00 to 0x0F. The
		/// same table is used for FADCcomp.
		/// </summary>
		public static string FADCNames="выкл.|470 Гц|242Гц|123Гц|62Гц|50Гц|39Гц|33.2Гц|19.6Гц|16.7Гц(80dB-50Гц)|16.7Гц(65dB-50&60Гц)|12.5Гц|10Гц|8.33Гц|6.25Гц|4.17Гц";
		public string FADCRead()
		    {
		    // FADC is register 1536 and holds the code; IdToFADCName gives its text.
		    return ReadUshort(1536, ref FADC, "FADC");
		    }
		public string FADCWrite(string Val)
		    {
		    // FADCNameToId turns the text into a code before writing, and FADC then caches the
		    // code.
		    return WriteUshort(1536, FADCNameToId(Val), ref FADC, "FADC(WR)");
		    }
		public string IdToFADCName(ushort Id)
		    {
		    switch(Id)
			{
			case 0x00: return "выкл.";
			case 0x01: return "470 Гц";    
			case 0x02: return "242Гц";     
			case 0x03: return "123Гц";     
			case 0x04: return "62Гц";      
			case 0x05: return "50Гц";      
			case 0x06: return "39Гц";      
			case 0x07: return "33.2Гц";   
			case 0x08: return "19.6Гц";   
			case 0x09: return "16.7Гц(80dB-50Гц)";  
			case 0x0A: return "16.7Гц(65dB-50&60Гц)";
			case 0x0B: return "12.5Гц";   
			case 0x0C: return "10Гц";   
			case 0x0D: return "8.33Гц";   
			case 0x0E: return "6.25Гц";
			case 0x0F: return "4.17Гц";
			}
		    return "";
		    }
		public ushort FADCNameToId(string name)
		    {
		    // Same linear search as SensTypeNameToId: "50Гц" yields 5, an empty name yields 65535
		    // and an unknown name 101.
		    string Curname="";
		    int i=-1;
		    while(Curname!=name)
			{
			i++;
			if(i>100) break;
			Curname=IdToFADCName((ushort)i);
			}
		    return (ushort)i;
		    }
		
		// Самокалибровка АЦП
		public ushort dTSelfCalibADC=0;  // Длительность самокалибровки разная для каждой частоты дискретизации
		/// <summary>
		/// dTSelfCalibADC is the plain number in register 1537, written as given with no
		/// conversion.
		/// </summary>
		public string dTSelfCalibADCRead()
		    {
		    return ReadUshort(1537, ref dTSelfCalibADC, "dTSelfCalibADC");
		    }
		public string dTSelfCalibADCWrite(ushort Val)
		    {
		    return WriteUshort(1537, Val, ref dTSelfCalibADC, "dTSelfCalibADC(WR)");
		    }
		// Кнопка запуска самокалибровки в программе
		public Button GoSelfCalibADCBtn=new Button();
		/// <summary>
		/// Starts ADC self-calibration by writing 1 to register 1538, then polls the same register.
		/// The operation counts as done once the register no longer reads 1. The result is shown in
		/// a message box rather than returned.
		/// </summary>
		private void GoSelfCalibADCBtn_Click(object sender, System.EventArgs e)
		    {
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			// The poll below waits for this register to read something other than the 1 written
			// here.
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1538, 1, data, ref ErrCode);
			// GoFlag starts at 1. If every poll read fails and leaves it untouched, the outcome
			// after the loop is reported as a calibration error.
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс самокалибровки занимаем до 10 сек - считываем состояние каждые 500мс
			    for(int i=0; i<20; i++)
				{
				// Twenty polls of 500 ms cap the wait at about ten seconds. The calling thread,
				// normally the UI thread, is blocked for that time.
				System.Threading.Thread.Sleep(500);
				// Poll errors are discarded: a failed poll leaves GoFlag at its previous value and
				// the loop continues.
				ReadUshort(1538, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			// The temporary port is closed only after polling, so the write and all the polls
			// share one open.
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    // Only a rejected trigger write reaches this branch, and its message carries the
			    // port's error text.
			    MessageBox.Show("GoSelfCalibADC(wr) - "+ParentPort.DecryptError(ErrCode), Constants.ErrorCaption, MessageBoxButtons.OK);
			    }
			else
			    {
			    // Success means the last poll read something other than 1. A register still
			    // reading 1 after twenty polls counts as failure.
			    if(GoFlag!=0x01) MessageBox.Show("Самокалибровка проведена", Constants.OkCaption, MessageBoxButtons.OK);
			    else MessageBox.Show("Ошибка самокалибровки", Constants.ErrorCaption, MessageBoxButtons.OK);
			    }
			}
		    }
		
		// Частота для подавления шумов компенсации
		public ushort FADCcomp=0;
		public string FADCcompRead()
		    {
		    return ReadUshort(1544, ref FADCcomp, "FADCcomp");
		    }
		public string FADCcompWrite(string Val)
		    {
		    // Uses the FADC name table, so FADCcomp accepts the same sixteen choices as FADC and
		    // is stored as a code in register 1544.
		    return WriteUshort(1544, FADCNameToId(Val), ref FADCcomp, "FADCcomp(WR)");
		    }

		// Задержка измерения компенсаторов
		public ushort dTCompMeter=0;
		public string dTCompMeterRead()
		    {
		    // dTCompMeter is the plain number in register 1545, just before the measurement
		    // trigger at 1546.
		    return ReadUshort(1545, ref dTCompMeter, "dTCompMeter");
		    }
		public string dTCompMeterWrite(ushort Val)
		    {
		    return WriteUshort(1545, Val, ref dTCompMeter, "dTCompMeter(WR)");
		    }
		public Button GoCompMeterBtn=new Button();
		/// <summary>
		/// Same write-then-poll sequence as the self-calibration handler, using register 1546, with
		/// the same ten-second cap and message-box result.
		/// </summary>
		private void GoCompMeterBtn_Click(object sender, System.EventArgs e)
		    {
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1546, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс измерения занимает до 10 сек - считываем состояние каждые 500мс
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1546, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    MessageBox.Show("GoCompMeter(wr) - "+ParentPort.DecryptError(ErrCode), Constants.ErrorCaption, MessageBoxButtons.OK);
			    }
			else
			    {
			    if(GoFlag!=0x01) MessageBox.Show("Компенсаторы измерены", Constants.OkCaption, MessageBoxButtons.OK);
			    else MessageBox.Show("Ошибка измерения компенсаторов.", Constants.ErrorCaption, MessageBoxButtons.OK);
			    }
			}
		    }

		// Калибровочные коэффициенты
		public float RRefComp=0;  // Для всех входов в целом
		/// <summary>
		/// RRefComp and all the OffsetRange and SlopeRange floats occupy registers 1792 to 1912 at
		/// a stride of two.
		/// </summary>
		public float OffsetRange0=0;
		public float SlopeRange0=0;
		public float OffsetRange1=0;
		public float SlopeRange1=0;
		public float OffsetRange2=0;
		public float SlopeRange2=0;
		public float OffsetRange3=0;
		public float SlopeRange3=0;
		public float OffsetRange4=0;
		public float SlopeRange4=0;
		public float OffsetRange5=0;
		public float SlopeRange5=0;
		public float OffsetRange6=0;
		public float SlopeRange6=0;
		public float OffsetRange7=0;
		public float SlopeRange7=0;
		public float OffsetRange8=0;
		public float SlopeRange8=0;
		public float OffsetRange9=0;
		public float SlopeRange9=0;
		public float OffsetRange10=0;
		public float SlopeRange10=0;
		public float OffsetRange11=0;
		public float SlopeRange11=0;
		public float OffsetRange12=0;
		public float SlopeRange12=0;
		public float OffsetRange13=0;
		public float SlopeRange13=0;
		/// <summary>
		/// The 140 to 147 and 150 to 157 fields come in groups of eight Offset and eight Slope
		/// values, unlike the alternating pairs above.
		/// </summary>
		public float OffsetRange140=0;
		public float OffsetRange141=0;
		public float OffsetRange142=0;
		public float OffsetRange143=0;
		public float OffsetRange144=0;
		public float OffsetRange145=0;
		public float OffsetRange146=0;
		public float OffsetRange147=0;
		public float SlopeRange140=0;
		public float SlopeRange141=0;
		public float SlopeRange142=0;
		public float SlopeRange143=0;
		public float SlopeRange144=0;
		public float SlopeRange145=0;
		public float SlopeRange146=0;
		public float SlopeRange147=0;
		public float OffsetRange150=0;
		public float OffsetRange151=0;
		public float OffsetRange152=0;
		public float OffsetRange153=0;
		public float OffsetRange154=0;
		public float OffsetRange155=0;
		public float OffsetRange156=0;
		public float OffsetRange157=0;
		public float SlopeRange150=0;
		public float SlopeRange151=0;
		public float SlopeRange152=0;
		public float SlopeRange153=0;
		public float SlopeRange154=0;
		public float SlopeRange155=0;
		public float SlopeRange156=0;
		public float SlopeRange157=0;
		/// <summary>
		/// Layout: RRefComp is at 1792, then OffsetRangeK at 1794 + 4K and SlopeRangeK at 1796 + 4K
		/// for K from 0 to 13. For K = 13 that gives 1846 and 1848.
		/// </summary>
		public string RRefCompRead()
		    {
		    return ReadFloat(1792, ref RRefComp, "RRefComp");
		    }
		public string RRefCompWrite(float Val)
		    {
		    return WriteFloat(1792, Val, ref RRefComp, "RRefComp(wr)");
		    }
		public string OffsetRange0Read()
		    {
		    return ReadFloat(1794, ref OffsetRange0, "OffsetRange0");
		    }
		public string OffsetRange0Write(float Val)
		    {
		    return WriteFloat(1794, Val, ref OffsetRange0, "OffsetRange0(wr)");
		    }
		public string SlopeRange0Read()
		    {
		    return ReadFloat(1796, ref SlopeRange0, "SlopeRange0");
		    }
		public string SlopeRange0Write(float Val)
		    {
		    return WriteFloat(1796, Val, ref SlopeRange0, "SlopeRange0(wr)");
		    }
		public string OffsetRange1Read()
		    {
		    return ReadFloat(1798, ref OffsetRange1, "OffsetRange1");
		    }
		public string OffsetRange1Write(float Val)
		    {
		    return WriteFloat(1798, Val, ref OffsetRange1, "OffsetRange1(wr)");
		    }
		public string SlopeRange1Read()
		    {
		    return ReadFloat(1800, ref SlopeRange1, "SlopeRange1");
		    }
		public string SlopeRange1Write(float Val)
		    {
		    return WriteFloat(1800, Val, ref SlopeRange1, "SlopeRange1(wr)");
		    }
		public string OffsetRange2Read()
		    {
		    return ReadFloat(1802, ref OffsetRange2, "OffsetRange2");
		    }
		public string OffsetRange2Write(float Val)
		    {
		    return WriteFloat(1802, Val, ref OffsetRange2, "OffsetRange2(wr)");
		    }
		public string SlopeRange2Read()
		    {
		    return ReadFloat(1804, ref SlopeRange2, "SlopeRange2");
		    }
		public string SlopeRange2Write(float Val)
		    {
		    return WriteFloat(1804, Val, ref SlopeRange2, "SlopeRange2(wr)");
		    }
		public string OffsetRange3Read()
		    {
		    return ReadFloat(1806, ref OffsetRange3, "OffsetRange3");
		    }
		public string OffsetRange3Write(float Val)
		    {
		    return WriteFloat(1806, Val, ref OffsetRange3, "OffsetRange3(wr)");
		    }
		public string SlopeRange3Read()
		    {
		    return ReadFloat(1808, ref SlopeRange3, "SlopeRange3");
		    }
		public string SlopeRange3Write(float Val)
		    {
		    return WriteFloat(1808, Val, ref SlopeRange3, "SlopeRange3(wr)");
		    }
		public string OffsetRange4Read()
		    {
		    return ReadFloat(1810, ref OffsetRange4, "OffsetRange4");
		    }
		public string OffsetRange4Write(float Val)
		    {
		    return WriteFloat(1810, Val, ref OffsetRange4, "OffsetRange4(wr)");
		    }
		public string SlopeRange4Read()
		    {
		    return ReadFloat(1812, ref SlopeRange4, "SlopeRange4");
		    }
		public string SlopeRange4Write(float Val)
		    {
		    return WriteFloat(1812, Val, ref SlopeRange4, "SlopeRange4(wr)");
		    }
		public string OffsetRange5Read()
		    {
		    return ReadFloat(1814, ref OffsetRange5, "OffsetRange5");
		    }
		public string OffsetRange5Write(float Val)
		    {
		    return WriteFloat(1814, Val, ref OffsetRange5, "OffsetRange5(wr)");
		    }
		public string SlopeRange5Read()
		    {
		    return ReadFloat(1816, ref SlopeRange5, "SlopeRange5");
		    }
		public string SlopeRange5Write(float Val)
		    {
		    return WriteFloat(1816, Val, ref SlopeRange5, "SlopeRange5(wr)");
		    }
		public string OffsetRange6Read()
		    {
		    return ReadFloat(1818, ref OffsetRange6, "OffsetRange6");
		    }
		public string OffsetRange6Write(float Val)
		    {
		    return WriteFloat(1818, Val, ref OffsetRange6, "OffsetRange6(wr)");
		    }
		public string SlopeRange6Read()
		    {
		    return ReadFloat(1820, ref SlopeRange6, "SlopeRange6");
		    }
		public string SlopeRange6Write(float Val)
		    {
		    return WriteFloat(1820, Val, ref SlopeRange6, "SlopeRange6(wr)");
		    }
		public string OffsetRange7Read()
		    {
		    return ReadFloat(1822, ref OffsetRange7, "OffsetRange7");
		    }
		public string OffsetRange7Write(float Val)
		    {
		    return WriteFloat(1822, Val, ref OffsetRange7, "OffsetRange7(wr)");
		    }
		public string SlopeRange7Read()
		    {
		    return ReadFloat(1824, ref SlopeRange7, "SlopeRange7");
		    }
		public string SlopeRange7Write(float Val)
		    {
		    return WriteFloat(1824, Val, ref SlopeRange7, "SlopeRange7(wr)");
		    }
		public string OffsetRange8Read()
		    {
		    return ReadFloat(1826, ref OffsetRange8, "OffsetRange8");
		    }
		public string OffsetRange8Write(float Val)
		    {
		    return WriteFloat(1826, Val, ref OffsetRange8, "OffsetRange8(wr)");
		    }
		public string SlopeRange8Read()
		    {
		    return ReadFloat(1828, ref SlopeRange8, "SlopeRange8");
		    }
		public string SlopeRange8Write(float Val)
		    {
		    return WriteFloat(1828, Val, ref SlopeRange8, "SlopeRange8(wr)");
		    }
		public string OffsetRange9Read()
		    {
		    return ReadFloat(1830, ref OffsetRange9, "OffsetRange9");
		    }
		public string OffsetRange9Write(float Val)
		    {
		    return WriteFloat(1830, Val, ref OffsetRange9, "OffsetRange9(wr)");
		    }
		public string SlopeRange9Read()
		    {
		    return ReadFloat(1832, ref SlopeRange9, "SlopeRange9");
		    }
		public string SlopeRange9Write(float Val)
		    {
		    return WriteFloat(1832, Val, ref SlopeRange9, "SlopeRange9(wr)");
		    }
		public string OffsetRange10Read()
		    {
		    return ReadFloat(1834, ref OffsetRange10, "OffsetRange10");
		    }
		public string OffsetRange10Write(float Val)
		    {
		    return WriteFloat(1834, Val, ref OffsetRange10, "OffsetRange10(wr)");
		    }
		public string SlopeRange10Read()
		    {
		    return ReadFloat(1836, ref SlopeRange10, "SlopeRange10");
		    }
		public string SlopeRange10Write(float Val)
		    {
		    return WriteFloat(1836, Val, ref SlopeRange10, "SlopeRange10(wr)");
		    }
		public string OffsetRange11Read()
		    {
		    return ReadFloat(1838, ref OffsetRange11, "OffsetRange11");
		    }
		public string OffsetRange11Write(float Val)
		    {
		    return WriteFloat(1838, Val, ref OffsetRange11, "OffsetRange11(wr)");
		    }
		public string SlopeRange11Read()
		    {
		    return ReadFloat(1840, ref SlopeRange11, "SlopeRange11");
		    }
		public string SlopeRange11Write(float Val)
		    {
		    return WriteFloat(1840, Val, ref SlopeRange11, "SlopeRange11(wr)");
		    }
		public string OffsetRange12Read()
		    {
		    return ReadFloat(1842, ref OffsetRange12, "OffsetRange12");
		    }
		public string OffsetRange12Write(float Val)
		    {
		    return WriteFloat(1842, Val, ref OffsetRange12, "OffsetRange12(wr)");
		    }
		public string SlopeRange12Read()
		    {
		    return ReadFloat(1844, ref SlopeRange12, "SlopeRange12");
		    }
		public string SlopeRange12Write(float Val)
		    {
		    return WriteFloat(1844, Val, ref SlopeRange12, "SlopeRange12(wr)");
		    }
		public string OffsetRange13Read()
		    {
		    return ReadFloat(1846, ref OffsetRange13, "OffsetRange13");
		    }
		public string OffsetRange13Write(float Val)
		    {
		    return WriteFloat(1846, Val, ref OffsetRange13, "OffsetRange13(wr)");
		    }
		public string SlopeRange13Read()
		    {
		    return ReadFloat(1848, ref SlopeRange13, "SlopeRange13");
		    }
		public string SlopeRange13Write(float Val)
		    {
		    return WriteFloat(1848, Val, ref SlopeRange13, "SlopeRange13(wr)");
		    }
		/// <summary>
		/// From here the order changes: OffsetRange140 to 147 come first at 1850 to 1864, then
		/// SlopeRange140 to 147 at 1866 to 1880.
		/// </summary>
		public string OffsetRange140Read()
		    {
		    return ReadFloat(1850, ref OffsetRange140, "OffsetRange140");
		    }
		public string OffsetRange140Write(float Val)
		    {
		    return WriteFloat(1850, Val, ref OffsetRange140, "OffsetRange140(wr)");
		    }
		public string OffsetRange141Read()
		    {
		    return ReadFloat(1852, ref OffsetRange141, "OffsetRange141");
		    }
		public string OffsetRange141Write(float Val)
		    {
		    return WriteFloat(1852, Val, ref OffsetRange141, "OffsetRange141(wr)");
		    }
		public string OffsetRange142Read()
		    {
		    return ReadFloat(1854, ref OffsetRange142, "OffsetRange142");
		    }
		public string OffsetRange142Write(float Val)
		    {
		    return WriteFloat(1854, Val, ref OffsetRange142, "OffsetRange142(wr)");
		    }
		public string OffsetRange143Read()
		    {
		    return ReadFloat(1856, ref OffsetRange143, "OffsetRange143");
		    }
		public string OffsetRange143Write(float Val)
		    {
		    return WriteFloat(1856, Val, ref OffsetRange143, "OffsetRange143(wr)");
		    }
		public string OffsetRange144Read()
		    {
		    return ReadFloat(1858, ref OffsetRange144, "OffsetRange144");
		    }
		public string OffsetRange144Write(float Val)
		    {
		    return WriteFloat(1858, Val, ref OffsetRange144, "OffsetRange144(wr)");
		    }
		public string OffsetRange145Read()
		    {
		    return ReadFloat(1860, ref OffsetRange145, "OffsetRange145");
		    }
		public string OffsetRange145Write(float Val)
		    {
		    return WriteFloat(1860, Val, ref OffsetRange145, "OffsetRange145(wr)");
		    }
		public string OffsetRange146Read()
		    {
		    return ReadFloat(1862, ref OffsetRange146, "OffsetRange146");
		    }
		public string OffsetRange146Write(float Val)
		    {
		    return WriteFloat(1862, Val, ref OffsetRange146, "OffsetRange146(wr)");
		    }
		public string OffsetRange147Read()
		    {
		    return ReadFloat(1864, ref OffsetRange147, "OffsetRange147");
		    }
		public string OffsetRange147Write(float Val)
		    {
		    return WriteFloat(1864, Val, ref OffsetRange147, "OffsetRange147(wr)");
		    }
		public string SlopeRange140Read()
		    {
		    return ReadFloat(1866, ref SlopeRange140, "SlopeRange140");
		    }
		public string SlopeRange140Write(float Val)
		    {
		    return WriteFloat(1866, Val, ref SlopeRange140, "SlopeRange140(wr)");
		    }
		public string SlopeRange141Read()
		    {
		    return ReadFloat(1868, ref SlopeRange141, "SlopeRange141");
		    }
		public string SlopeRange141Write(float Val)
		    {
		    return WriteFloat(1868, Val, ref SlopeRange141, "SlopeRange141(wr)");
		    }
		public string SlopeRange142Read()
		    {
		    return ReadFloat(1870, ref SlopeRange142, "SlopeRange142");
		    }
		public string SlopeRange142Write(float Val)
		    {
		    return WriteFloat(1870, Val, ref SlopeRange142, "SlopeRange142(wr)");
		    }
		public string SlopeRange143Read()
		    {
		    return ReadFloat(1872, ref SlopeRange143, "SlopeRange143");
		    }
		public string SlopeRange143Write(float Val)
		    {
		    return WriteFloat(1872, Val, ref SlopeRange143, "SlopeRange143(wr)");
		    }
		public string SlopeRange144Read()
		    {
		    return ReadFloat(1874, ref SlopeRange144, "SlopeRange144");
		    }
		public string SlopeRange144Write(float Val)
		    {
		    return WriteFloat(1874, Val, ref SlopeRange144, "SlopeRange144(wr)");
		    }
		public string SlopeRange145Read()
		    {
		    return ReadFloat(1876, ref SlopeRange145, "SlopeRange145");
		    }
		public string SlopeRange145Write(float Val)
		    {
		    return WriteFloat(1876, Val, ref SlopeRange145, "SlopeRange145(wr)");
		    }
		public string SlopeRange146Read()
		    {
		    return ReadFloat(1878, ref SlopeRange146, "SlopeRange146");
		    }
		public string SlopeRange146Write(float Val)
		    {
		    return WriteFloat(1878, Val, ref SlopeRange146, "SlopeRange146(wr)");
		    }
		public string SlopeRange147Read()
		    {
		    return ReadFloat(1880, ref SlopeRange147, "SlopeRange147");
		    }
		public string SlopeRange147Write(float Val)
		    {
		    return WriteFloat(1880, Val, ref SlopeRange147, "SlopeRange147(wr)");
		    }
		/// <summary>
		/// The 150 group repeats that pattern: OffsetRange150 to 157 at 1882 to 1896, and
		/// SlopeRange150 to 157 at 1898 to 1912, the last calibration registers.
		/// </summary>
		public string OffsetRange150Read()
		    {
		    return ReadFloat(1882, ref OffsetRange150, "OffsetRange150");
		    }
		public string OffsetRange150Write(float Val)
		    {
		    return WriteFloat(1882, Val, ref OffsetRange150, "OffsetRange150(wr)");
		    }
		public string OffsetRange151Read()
		    {
		    return ReadFloat(1884, ref OffsetRange151, "OffsetRange151");
		    }
		public string OffsetRange151Write(float Val)
		    {
		    return WriteFloat(1884, Val, ref OffsetRange151, "OffsetRange151(wr)");
		    }
		public string OffsetRange152Read()
		    {
		    return ReadFloat(1886, ref OffsetRange152, "OffsetRange152");
		    }
		public string OffsetRange152Write(float Val)
		    {
		    return WriteFloat(1886, Val, ref OffsetRange152, "OffsetRange152(wr)");
		    }
		public string OffsetRange153Read()
		    {
		    return ReadFloat(1888, ref OffsetRange153, "OffsetRange153");
		    }
		public string OffsetRange153Write(float Val)
		    {
		    return WriteFloat(1888, Val, ref OffsetRange153, "OffsetRange153(wr)");
		    }
		public string OffsetRange154Read()
		    {
		    return ReadFloat(1890, ref OffsetRange154, "OffsetRange154");
		    }
		public string OffsetRange154Write(float Val)
		    {
		    return WriteFloat(1890, Val, ref OffsetRange154, "OffsetRange154(wr)");
		    }
		public string OffsetRange155Read()
		    {
		    return ReadFloat(1892, ref OffsetRange155, "OffsetRange155");
		    }
		public string OffsetRange155Write(float Val)
		    {
		    return WriteFloat(1892, Val, ref OffsetRange155, "OffsetRange155(wr)");
		    }
		public string OffsetRange156Read()
		    {
		    return ReadFloat(1894, ref OffsetRange156, "OffsetRange156");
		    }
		public string OffsetRange156Write(float Val)
		    {
		    return WriteFloat(1894, Val, ref OffsetRange156, "OffsetRange156(wr)");
		    }
		public string OffsetRange157Read()
		    {
		    return ReadFloat(1896, ref OffsetRange157, "OffsetRange157");
		    }
		public string OffsetRange157Write(float Val)
		    {
		    return WriteFloat(1896, Val, ref OffsetRange157, "OffsetRange157(wr)");
		    }
		public string SlopeRange150Read()
		    {
		    return ReadFloat(1898, ref SlopeRange150, "SlopeRange150");
		    }
		public string SlopeRange150Write(float Val)
		    {
		    return WriteFloat(1898, Val, ref SlopeRange150, "SlopeRange150(wr)");
		    }
		public string SlopeRange151Read()
		    {
		    return ReadFloat(1900, ref SlopeRange151, "SlopeRange151");
		    }
		public string SlopeRange151Write(float Val)
		    {
		    return WriteFloat(1900, Val, ref SlopeRange151, "SlopeRange151(wr)");
		    }
		public string SlopeRange152Read()
		    {
		    return ReadFloat(1902, ref SlopeRange152, "SlopeRange152");
		    }
		public string SlopeRange152Write(float Val)
		    {
		    return WriteFloat(1902, Val, ref SlopeRange152, "SlopeRange152(wr)");
		    }
		public string SlopeRange153Read()
		    {
		    return ReadFloat(1904, ref SlopeRange153, "SlopeRange153");
		    }
		public string SlopeRange153Write(float Val)
		    {
		    return WriteFloat(1904, Val, ref SlopeRange153, "SlopeRange153(wr)");
		    }
		public string SlopeRange154Read()
		    {
		    return ReadFloat(1906, ref SlopeRange154, "SlopeRange154");
		    }
		public string SlopeRange154Write(float Val)
		    {
		    return WriteFloat(1906, Val, ref SlopeRange154, "SlopeRange154(wr)");
		    }
		public string SlopeRange155Read()
		    {
		    return ReadFloat(1908, ref SlopeRange155, "SlopeRange155");
		    }
		public string SlopeRange155Write(float Val)
		    {
		    return WriteFloat(1908, Val, ref SlopeRange155, "SlopeRange155(wr)");
		    }
		public string SlopeRange156Read()
		    {
		    return ReadFloat(1910, ref SlopeRange156, "SlopeRange156");
		    }
		public string SlopeRange156Write(float Val)
		    {
		    return WriteFloat(1910, Val, ref SlopeRange156, "SlopeRange156(wr)");
		    }
		public string SlopeRange157Read()
		    {
		    return ReadFloat(1912, ref SlopeRange157, "SlopeRange157");
		    }
		public string SlopeRange157Write(float Val)
		    {
		    return WriteFloat(1912, Val, ref SlopeRange157, "SlopeRange157(wr)");
		    }

		// Количество усреднений
		public ushort NambAverage=0;
		public string NambAverageRead()
		    {
		    // NambAverage is the single register 1601, written as given.
		    return ReadUshort(1601, ref NambAverage, "NambAverage");
		    }
		public string NambAverageWrite(ushort Val)
		    {
		    return WriteUshort(1601, Val, ref NambAverage, "NambAverage(WR)");
		    }
	
		// Калибровка 0/25% для каждого входа, калибровка R опоры компенсаторов, задержка измерения каналов
		public string GoClbOffset(ushort ChNum)
		    {
		    // Writes ChNum to command register 1603, then polls it like the other commands, and
		    // returns a status text instead of showing a message box. Completion depends only on
		    // the register no longer reading 1, whatever channel number was written.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {ChNum};
			bool res=ParentPort.WriteRegisters10(Address, 1603, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс калибровки занимает до 3-4 секунд
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1603, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoClbOffset(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Калибровка смещения проведена";
			    else return "Ошибка калибровки";
			    }
			}
		    // Reached only when the port could not be opened. Unlike ReadUshort, this returns a
		    // fixed text rather than a DecryptError message.
		    return "Ошибка открытия порта!";
		    }

		public string GoClbSpan(ushort ChNum)
		    {
		    // Same sequence as GoClbOffset, but on command register 1604.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {ChNum};
			bool res=ParentPort.WriteRegisters10(Address, 1604, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс калибровки занимает до 3-4 секунд
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1604, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoClbSpan(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Калибровка диапазона проведена";
			    else return "Ошибка калибровки";
			    }
			}
		    return "Ошибка открытия порта!";
		    }

		public string GoClbRComp()
		    {
		    // Writes 1 to command register 1602 and polls it; this command takes no channel
		    // argument.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1602, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс калибровки занимает до 3-4 секунд
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1602, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoClbRComp(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Калибровка R опоры компенсаторов проведена";
			    else return "Ошибка калибровки";
			    }
			}
		    return "Ошибка открытия порта!";
		    }

		// Команда записи текущих калибровочных коэффициентов в резервную FLASH память
		public string GoSAVE_CLB()
		    {
		    // Trigger register 1054. Like every command from here to GoINIT_ALL, it writes 1,
		    // polls up to twenty times at 500 ms and reports success if the last poll did not read
		    // 1.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1054, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс калибровки уставок занимает несколько секунд
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1054, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "SAVE_CLB(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Резервная копия калибровочных коэффициентов создана успешно.";
			    else return "Ошибка cоздания резервной копии калибровочных коэфф.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }


		// Задержка перед опросом канала
		public ushort dTdelayCh=0;
		public string dTdelayChRead()
		    {
		    // dTdelayCh is the single register 1539, written as a raw number.
		    return ReadUshort(1539, ref dTdelayCh, "dTdelayCh");
		    }
		public string dTdelayChWrite(ushort Val)
		    {
		    return WriteUshort(1539, Val, ref dTdelayCh, "dTdelayCh(WR)");
		    }


		// Смещения калибровки компенсаторов на резисторных каналах
		public float OffsetRComp1=0;
		public float OffsetRComp2=0;

		/// <summary>
		/// OffsetRComp1 and OffsetRComp2 are the floats at 1597 and 1599, just before NambAverage
		/// at 1601.
		/// </summary>
		public string OffsetRComp1Read()
		    {
		    return ReadFloat(1597, ref OffsetRComp1, "OffsetRComp1");
		    }
		public string OffsetRComp1Write(float Val)
		    {
		    return WriteFloat(1597, Val, ref OffsetRComp1, "OffsetRComp1(wr)");
		    }
		public string OffsetRComp2Read()
		    {
		    return ReadFloat(1599, ref OffsetRComp2, "OffsetRComp2");
		    }
		public string OffsetRComp2Write(float Val)
		    {
		    return WriteFloat(1599, Val, ref OffsetRComp2, "OffsetRComp2(wr)");
		    }
	
		// Текущие команды протокола MODBUS

		// Защелкивание значения выходных сигналов
		public string GoLATCH()
		    {
		    // Trigger register 1047. The command registers used in this class sit between 1046 and
		    // 1055.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1047, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс калибровки уставок занимает несколько секунд
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1047, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoLATCH(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Синхронные данные защелкнуты.";
			    else return "Ошибка.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }
		// Сброс модуля - выполняется в программе после записи атрибутов модуля. (После сброса модуль НЕ докладывает)
		public string GoRESET()
		    {
		    // Trigger register 1048. If the module does not answer while it restarts, the poll
		    // reads fail and GoFlag stays 1, so the method reports failure even though the write
		    // was accepted.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1048, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс перезагрузки модуля идет менее одной секунды
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1048, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoRESET(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Устройство перезапущено.";
			    else return "Ошибка перезапуска.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }
		// Убрать все записанные в FLASH параметры устройства, восстановить заводские (не совсем - без калибровочных коэффициентов!)
		public string GoDEFAULT_SET()
		    {
		    // Trigger register 1051, with the same write-and-poll sequence and twenty-poll limit.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1051, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс ожидания идет пока не закончится запись во флеш
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1051, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoDEFAULT_SET(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Заводские установки записаны.";
			    else return "Ошибка.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }

		// Команда проверки соответствия калибровочных коэффициентов с тем, что хранится в FLASH устройства
		public string GoVERIFY_CLB()
		    {
		    // Unlike the other commands, this one reads the register back once, straight after the
		    // write and without waiting. The sense is also reversed: a reading of 1 means the
		    // coefficients match.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1052, 1, data, ref ErrCode);
			// GoFlag starts at 0 here, so a failed read-back reports "do not match" rather than an
			// error.
			ushort GoFlag=0;
			if(res)
			    {
			    ReadUshort(1052, ref GoFlag, "");
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoVERIFY_CLB(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Коэффициенты не совпадают.";
			    else return "Коэффициенты совпадают.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }

		// Команда восстановления калибровочных коэффициентов из резервной FLASH памяти в рабочую
		public string GoRESTORE_CLB()
		    {
		    // Trigger register 1053, with the same write-and-poll sequence; the ten-second cap
		    // covers the full polling window.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1053, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс ожидания занимает ~ 10сек так как идет чтение четырех кусков резервной памяти и запись их во флешь
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1053, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoRESTORE_CLB(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Калибровочные коэффициенты восстановлены.";
			    else return "Ошибка восстановления коэффициентов.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }
		
		// Команда инициилизации всех параметров DCON строки
		public string GoINIT_ALL()
		    {
		    // Trigger register 1055, with the same write-and-poll sequence as the other commands.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1055, 1, data, ref ErrCode);
			ushort GoFlag=1;
			if(res)
			    {
			    // Процесс калибровки уставок занимает несколько секунд
			    for(int i=0; i<20; i++)
				{
				System.Threading.Thread.Sleep(500);
				ReadUshort(1055, ref GoFlag, "");
				if(GoFlag!=0x01) break;
				}
			    }
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoINIT_ALL(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    if(GoFlag!=0x01) return "Параметры инициализированы.";
			    else return "Ошибка инициализации.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }
		
		// Команда мигания встроенным дисплеем
		public string GoBLINK()
		    {
		    // Only writes 1 to register 1046. Success is reported as soon as the write is
		    // accepted, with no polling.
		    bool IsClosed=false;
		    if(!ParentPort.Opened) // Если порт не открыт - открыть его в рамках чтения/записи единственного параметра
			{
			ParentPort.OpenPort();
			IsClosed=true;
			}
		    if(ParentPort.Opened) // записать значение TextWrite
			{
			byte ErrCode=0;
			ushort[] data=new ushort[1] {1};
			bool res=ParentPort.WriteRegisters10(Address, 1046, 1, data, ref ErrCode);
			if(IsClosed) ParentPort.Close();
			if(!res)
			    {
			    return "GoBLINK(wr) - "+ParentPort.DecryptError(ErrCode);
			    }
			else
			    {
			    // This text only confirms the module accepted the write.
			    return "Модуль мигает.";
			    }
			}
		    return "Ошибка открытия порта!";
		    }
		}
	}
