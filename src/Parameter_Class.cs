/*
 * Models one device register parameter: its type, register address, cached value held in several
 * typed fields, chart series and, for button-type parameters, a Windows Forms button. ReadParam
 * fetches the value through the parent device's port, either on its own through ReadFloat or
 * ReadUshort or, for a cluster head, as one block of input registers shared out among the head and
 * its Claster members. InvalidateParam writes the cached value back through the parent device,
 * first sending a WriteSHAcode step when the parameter is protected. The constructor builds List
 * entries from an .xls file and picks a chart color, and SaveToFile and LoadFile keep the four
 * cached values as text lines.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MODBUS_config;
using C1.C1Excel;
using System.Collections;
using C1.Win.C1Chart ;

namespace MODBUS_config
{
	public partial class Parameter_Class
	{
		/// <summary>
		/// Tells ReadParam and InvalidateParam how to treat the register. bit1 to bit16 each select
		/// one bit of a 16-bit register, from bit1 (mask 0x01) to bit16 (mask 0x8000).
		/// ExchangeSwitch lies outside the 0 to 22 run, and ReadParam handles it in its default
		/// branch.
		/// </summary>
		public enum ParType : byte
		{
            None		= 0  ,//"Param type - None  "
            Float		= 1  ,//"Param type - Float "
            Ushort		= 2  ,//"Param type - Ushort"
			List        = 3  ,//"Param type - List"
			String      = 4  ,//"Param type - String"
			Bool        = 5  ,//"Param type - Bool"
			GoGoBtn		= 6  ,//"GoGo?"
			bit1        = 7  ,//"Param type - 1 bits"
			bit2        = 8  ,//"Param type - 2 bits"
			bit3        = 9  ,//"Param type - 3 bits"
			bit4        = 10 ,//"Param type - 4 bits"
			bit5        = 11 ,//"Param type - 5 bits"
			bit6        = 12 ,//"Param type - 6 bits"
			bit7        = 13 ,//"Param type - 7 bits"
			bit8        = 14 ,//"Param type - 8 bits"
			bit9        = 15 ,//"Param type - 9 bits"
			bit10       = 16 ,//"Param type - 10 bits"
			bit11       = 17 ,//"Param type - 11 bits"
			bit12       = 18 ,//"Param type - 12 bits"
			bit13       = 19 ,//"Param type - 13 bits"
			bit14       = 20 ,//"Param type - 14 bits"
			bit15       = 21 ,//"Param type - 15 bits"
			bit16       = 22 ,//"Param type - 16 bits"
			ExchangeSwitch = 200 //"Exchange switch"
			
		}
		public class ListPoint_Class
		{
			public ListPoint_Class(ushort ID , string ValStr)
			{
				this.ID = ID;
				this.ValStr = ValStr;
			}
			public ushort ID = 0;
			public string ValStr = "";
		}
		/// <summary>
		/// Linear search for the first strList entry whose ID equals UshortVal. It returns an empty
		/// string when nothing matches, for example UshortVal 7 when the IDs are only 0 and 1.
		/// </summary>
		public string GetCurrListString()
		{
			foreach(ListPoint_Class CurrList in strList)
			{
				if(CurrList.ID == UshortVal)
					return CurrList.ValStr;
			}
			return "";
		}
		/// <summary>
		/// Reverse lookup by exact text. It returns 0 when the text is not found, which is the same
		/// result as matching an entry whose ID is 0.
		/// </summary>
		public ushort GetCurrListID(string str)
		{
			foreach(ListPoint_Class CurrList in strList)
			{
				if(CurrList.ValStr == str)
					return CurrList.ID;
			}
			return 0;
		}
		/// <summary>
		/// Holds a lock on Serie while clearing, so the clear cannot interleave with other code
		/// that locks the same object.
		/// </summary>
		public void ClearSerie()
		{
			lock(this.Serie)
				Serie.PointData.Clear();
		}
		public void Set_color(byte val)
		{
			// Out-of-range indexes are clamped, not wrapped: 40 becomes 27, the last palette
			// entry.
			if(val >= Constants.ColorList.Length)
				val = (byte)(Constants.ColorList.Length-1);
            color = val;
			Serie.LineStyle.Color = Constants.ColorList[color];
			Serie.SymbolStyle.Color  = Serie.LineStyle.Color;
		}
		public byte Get_color()
		{
			return color;
		}
		
		public	Dev_Universal_Class				ParentDevice			= null;
		public	string							ShortName				= "Param";
		public	string							Name					= "Param";
		public	string							FullName				= "Параметр (Param)";
		public	ParType							Type					= ParType.None;
		public ushort							StartReg				= 0;

		/// <summary>
		/// Filled by the constructor only for List type. strListLine holds the same texts, each
		/// followed by '|', for example "Off|On|".
		/// </summary>
		public	ArrayList						strList					= new ArrayList();
		public	string							strListLine				= "";
		public	string							ListFileName			= "1";

		/// <summary>
		/// Set to true for ParType.None in the constructor; InvalidateParam writes nothing for a
		/// read-only parameter.
		/// </summary>
		public	bool							ReadOnly				= false;
		public	enum SecurityEnum : byte {None , OTK , Adjuster };
		public	SecurityEnum					Security				= SecurityEnum.None;
		public	bool							HEXedited				= false;
		public	bool							Exchangeable			= false;
		public	bool							GraphExchangeable		= false;
		public	bool							ExEnabled				= true;
		public	bool							GrEnabled				= true;


		public	float							FloatVal				= 0;
		public	ushort							UshortVal				= 0;
		public	string							StringVal				= "";
		/// <summary>
		/// Serves Bool parameters and also the bitN types, where it chooses whether the bit is set
		/// or cleared.
		/// </summary>
		public	bool							BoolVal					= true;

		public	int								GraphPointCount			= 65536;
		public	ChartDataSeries					Serie					= new ChartDataSeries();
		public	byte							color					= 8;

		public	System.Windows.Forms.Button		GoGoBtn					= null;//кнопка обмена
		public	ushort							BtnValue				= 1;

		public	bool							AfterRefresh			= false;//делать ли обмен после нажатия на кнопку
		public	bool							RefreshOne				= false;//делать ли усиленный обмен после нажатия на кнопку
		public	ArrayList						RefreshablePar			= new ArrayList();//усиленно обменивающиеся параметры
		public	bool							Wait					= false;//ожидать перед проверкой выполнения команды

		/// <summary>
		/// Parameters read in the same block request as this one; their registers follow this
		/// parameter's registers in Claster order. When Grupped is true, ReadParam returns without
		/// reading.
		/// </summary>
		public	ArrayList						Claster					= new ArrayList();
		public	bool							Grupped					= false;

		public	Parameter_Class(Dev_Universal_Class ParentDevice , string FullName , string ShortName , ParType Type , ushort StartReg , string ListFileName)
		{
			string str = "";
			ushort id = 0;

			this.ParentDevice = ParentDevice;
			
			this.ShortName = ShortName;
			this.FullName  = FullName;
			this.ListFileName = (Type == ParType.List ? ListFileName : "1");
			this.StartReg  = StartReg;
			this.Type	   = Type;
			if(this.Type == ParType.GoGoBtn)
			{
				this.GoGoBtn = new System.Windows.Forms.Button();
				this.GoGoBtn.Text = FullName;
				this.GoGoBtn.Click += new System.EventHandler(this.GoGoBtn_Click);
				this.GoGoBtn.BackColor = System.Drawing.Color.Silver;
			}
			if(Type == ParType.None)
				ReadOnly = true;

			Serie.SymbolStyle.Shape = SymbolShapeEnum.None;
			Serie.LineStyle.Pattern = LinePatternEnum.Solid;
			Serie.LineStyle.Thickness = 2;
			Serie.Label = ShortName;

			// Color comes from the number of parameters already in the parent's list. Counts of 28
			// or more drop by 27, not 28, so 30 gives 3 (Silver) and 28 gives 1 (Black).
			// ParentDevice is dereferenced here, so it must not be null.
			int ColPar = ParentDevice.ParametersList.Count;
			while(ColPar >= Constants.ColorList.Length)
				ColPar -=Constants.ColorList.Length-1;
			this.Set_color((byte)ColPar);

			if(Type == ParType.List)
			{
				// With no .xls file, or a file with no sheets, the parameter falls back to Ushort.
				string path = ParentDevice.DevPath+"\\"+ListFileName+".xls";
				if(File.Exists(path))
				{
					C1XLBook XLBook = new C1XLBook();
					XLBook.Load(path);
					if(XLBook.Sheets.Count > 0)
					{
						strListLine = "";
						XLSheet XLSheet_in = XLBook.Sheets[0];
						// Reads at most 1000 rows of the first sheet: column 1 is the text, and
						// column 0 is the ID, stored as a double and cast to ushort. The first row
						// with an empty text cell ends the list.
						for(int i = 0 ; i < 1000 ; i++)
						{
							str = (string)XLSheet_in[i,1].Value;
							if(str == null)
								break;
							id = (ushort)(Double)XLSheet_in[i,0].Value;
							strList.Add(new ListPoint_Class(id , str));
							strListLine += str+"|";
						}
					}
					else
						this.Type = ParType.Ushort;
				}
				else
					this.Type = ParType.Ushort;
			}
		}

		public string ReadParam()
		{
			ushort ParamLenght;
			if(this.Grupped)
				return "";

			if(this.Claster.Count > 0)
			{
				// Cluster head: a single read covers this parameter and every member. ParamLenght
				// is the register total, so a Float head with one Ushort member gives 3.
				ParamLenght = ClasterParCount();
				bool tmpconnect = false;
				// A port that was closed is opened only for this request and is closed again right
				// after the read, before the result is checked.
				if(!ParentDevice.ParentPort.Opened)
				{
					ParentDevice.ParentPort.OpenPort();
					tmpconnect = true;
				}
				if(ParentDevice.ParentPort.Opened)
				{
					byte Error = 0;
					ushort[] Registers = ParentDevice.ParentPort.ReadRegisters04(ParentDevice.Address, StartReg , ParamLenght , ref Error);
					if(tmpconnect)
						ParentDevice.ParentPort.Close();
					if(Registers != null)
					{
						if(Registers.Length != ParamLenght)
							return "Чёта ни то в группе читается.";
						// The head's GetData receives the full array, and each member receives the
						// array returned by the call before it, so Claster order must match the
						// register layout.
						Registers = GetData(Registers);
						foreach(Parameter_Class CurrPar in this.Claster)
							Registers = CurrPar.GetData(Registers);							
					}
					else
						return this.ShortName+" - "+ParentDevice.ParentPort.DecryptError(Error);
					return "";
				}
				else
					return ParentDevice.ParentPort.DecryptError(247);
			}
			// Without a cluster, Float goes through ReadFloat and String returns "" without
			// reading. None and unlisted types such as ExchangeSwitch return a message, and all
			// other types read one register through ReadUshort.
			switch (this.Type)
			{
				case ParType.None:
					return "Param type - None.";
				case ParType.Float:
					return this.ReadFloat();
				case ParType.Ushort:
					return this.ReadUshort();
				case ParType.List:
					return this.ReadUshort();
				case ParType.String:
					return "";
				case ParType.Bool:
					return this.ReadUshort();
				case ParType.GoGoBtn:
					return this.ReadUshort();
				case ParType.bit1:
					return this.ReadUshort();
				case ParType.bit2:
					return this.ReadUshort();
				case ParType.bit3:
					return this.ReadUshort();
				case ParType.bit4:
					return this.ReadUshort();
				case ParType.bit5:
					return this.ReadUshort();
				case ParType.bit6:
					return this.ReadUshort();
				case ParType.bit7:
					return this.ReadUshort();
				case ParType.bit8:
					return this.ReadUshort();
				case ParType.bit9:
					return this.ReadUshort();
				case ParType.bit10:
					return this.ReadUshort();
				case ParType.bit11:
					return this.ReadUshort();
				case ParType.bit12:
					return this.ReadUshort();
				case ParType.bit13:
					return this.ReadUshort();
				case ParType.bit14:
					return this.ReadUshort();
				case ParType.bit15:
					return this.ReadUshort();
				case ParType.bit16:
					return this.ReadUshort();
				default:
					return "Param type - Unknown";
			}
		}
		
		public string WriteFloat(float Val)
		{
			if(ParentDevice == null)
				return "ParentDevice = null - Unexpected";
			// FloatVal is passed by ref, so the device's WriteFloat can update the cached value.
			return ParentDevice.WriteFloat(StartReg , Val ,ref FloatVal , ShortName);
		}
		
		public string WriteUshort(ushort Val)
		{
			if(ParentDevice == null)
				return "ParentDevice = null - Unexpected";
			return ParentDevice.WriteUshort(StartReg,Val,ref UshortVal,ShortName);
		}

		/// <summary>
		/// Register count: 2 for each Float and 1 for any other type, head included. A Float head
		/// with a Float member and a Bool member gives 2+2+1 = 5.
		/// </summary>
		public ushort ClasterParCount()
		{
			ushort cnt = 0;
			switch (this.Type)
			{
				case ParType.Float:
					cnt = 2;
					break;
				default:
					cnt = 1;
					break;
			}
			foreach(Parameter_Class CurrPar in this.Claster)
				switch (CurrPar.Type)
				{
					case ParType.Float:
						cnt += 2;
						break;
					default:
						cnt++;
						break;
				}
			return cnt;
		}
		/// <summary>
		/// Writes the cached value to the device. A protected parameter first sends its psvd array,
		/// and any error from that step stops the write.
		/// </summary>
		public string InvalidateParam()
		{
			if(this.ReadOnly)
				return "";

			string err = "";
			switch (this.Security)
			{
				case SecurityEnum.Adjuster :
					err = ParentDevice.WriteSHAcode(ParentDevice.psvd_Adjuster_lvl , Constants.psvd_Adjuster);
					break;
				case SecurityEnum.OTK	   :
					err = ParentDevice.WriteSHAcode(ParentDevice.psvd_DQC_lvl , Constants.psvd_DQC);
					break;
				default :
					break;
			}
			if(err != "")
				return err;
			switch (this.Type)
			{
				case ParType.None:
					return "Param type - None.";
				case ParType.Float:
					return WriteFloat(FloatVal);
				case ParType.Ushort:
					return WriteUshort(UshortVal);
				case ParType.List:
					return WriteUshort(UshortVal);
				case ParType.String:
					return "";
				case ParType.Bool:
					return this.WriteUshort((ushort)((this.BoolVal)?1:0));
				// Button parameters are written by GoGoBtn_Click with BtnValue, not here.
				case ParType.GoGoBtn:
					return "";
				case ParType.bit1:
				case ParType.bit2:
				case ParType.bit3:
				case ParType.bit4:
				case ParType.bit5:
				case ParType.bit6:
				case ParType.bit7:
				case ParType.bit8:
				case ParType.bit9:
				case ParType.bit10:
				case ParType.bit11:
				case ParType.bit12:
				case ParType.bit13:
				case ParType.bit14:
				case ParType.bit15:
				case ParType.bit16:				
					// If the read fails, nothing is written: the other bits of UshortVal would be stale.
					bool BitVal = this.BoolVal;
					// Rereading refreshes the other bits of UshortVal. BoolVal is saved and
					// restored around the read, so the requested bit state survives it.
					string ReadErr = this.ReadParam();
					this.BoolVal = BitVal;
					if (ReadErr != "")
						return ReadErr;
					ushort mask = 0;
					switch (this.Type)
					{
						case ParType.bit1	: mask = 0x01; break;
						case ParType.bit2	: mask = 0x02; break;
						case ParType.bit3	: mask = 0x04; break;
						case ParType.bit4	: mask = 0x08; break;
						case ParType.bit5	: mask = 0x10; break;
						case ParType.bit6	: mask = 0x20; break;
						case ParType.bit7	: mask = 0x40; break;
						case ParType.bit8	: mask = 0x80; break;
						case ParType.bit9	: mask = 0x100; break;
						case ParType.bit10	: mask = 0x200; break;
						case ParType.bit11	: mask = 0x400; break;
						case ParType.bit12	: mask = 0x800; break;
						case ParType.bit13	: mask = 0x1000; break;
						case ParType.bit14	: mask = 0x2000; break;
						case ParType.bit15	: mask = 0x4000; break;
						case ParType.bit16	: mask = 0x8000; break;
					}
					// Changes only the masked bit: for bit3 with UshortVal 0x0011, BoolVal true
					// gives 0x0015 and false leaves 0x0011.
					UshortVal = ((this.BoolVal)?(ushort)(UshortVal | mask):(ushort)(UshortVal & ~mask));
					return this.WriteUshort(UshortVal);
				case ParType.ExchangeSwitch:
					return "";
				default:
					return "Param type - Unknown";
			}
		}
		/// <summary>
		/// Writes four lines in a fixed order (FloatVal, UshortVal, StringVal, BoolVal), which
		/// LoadFile reads back in the same order; numbers use the current culture.
		/// </summary>
		public string SaveToFile(StreamWriter sw)
		{
			if(sw == null)
				return "writestream is empty";
			sw.WriteLine(FloatVal.ToString ());
			sw.WriteLine(UshortVal.ToString());
			sw.WriteLine(StringVal);
			sw.WriteLine(BoolVal.ToString  ());
			return "";
		}
		public string LoadFile(StreamReader sr)
		{
			if(sr == null)
				return "readstream is empty";
			// Parsing also uses the current culture. Past the end of the stream, ReadLine returns
			// null, and these conversions turn that into 0, 0, null and false.
			FloatVal  = (float)(Convert.ToDouble(sr.ReadLine()));
			UshortVal = Convert.ToUInt16 (sr.ReadLine());
			StringVal = sr.ReadLine();
			BoolVal   = Convert.ToBoolean(sr.ReadLine());
			return "";
		}

		private void GoGoBtn_Click(object sender, System.EventArgs e)
		{
			// StopEx false means an exchange is running, so the click is refused and the button
			// write cannot overlap that exchange.
			if(!ParentDevice.StopEx)
			{
				MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption , MessageBoxButtons.OK);
				return;
			}
			// ProcessVal starts at 1, so a failed write shows the write error and then the
			// execution error with value 1.
			ushort ProcessVal = 1;
			string ErrStr = WriteUshort(BtnValue);
			if(ErrStr =="")
			{
				// With Wait set, the register is reread every 500 ms, up to 30 times (about 15 s),
				// until it no longer reads 1; 0 means success and any other value means an error.
				// Without Wait, success is assumed at once.
				if(Wait)
					for(int i = 0 ; i < 30 ; i++)
					{
						System.Threading.Thread.Sleep(500);
						ErrStr = this.ReadParam();
						ProcessVal = UshortVal;
						if(ProcessVal != 1)
							break;
					}
				else ProcessVal = 0;
			}
			else 
				MessageBox.Show("GoSelfCalibADC(wr) - "+ErrStr , Constants.ErrorCaption ,  MessageBoxButtons.OK);
			
			if(ProcessVal == 0)
					MessageBox.Show("Процесс успешно завершен." , Constants.OkCaption , MessageBoxButtons.OK);
			else	MessageBox.Show("Ошибка выполнения "+ProcessVal+"." , Constants.ErrorCaption ,  MessageBoxButtons.OK);

			// Redraws the channels tab only when ExchangeThread returns true for the
			// ReadChannalsTab run.
			if(this.AfterRefresh)
				if(MainForm.MForm.ExchangeThread(new System.Threading.ThreadStart(MainForm.MForm.ReadChannalsTab)))
					MainForm.MForm.ReFreshChannalsTab(ParentDevice);
			// Rereads each RefreshablePar entry directly on this thread, ignoring their error
			// texts, then redraws the tab.
			if(this.RefreshOne)
			{
				foreach(Parameter_Class CurrPar in RefreshablePar)
					CurrPar.ReadParam();
				MainForm.MForm.ReFreshChannalsTab(ParentDevice);
			}
		}

	}
}
