using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace MODBUS_config
{
	/// <summary>
	/// Класс COM-порта: обмен с модулями по MODBUS RTU и поиск модулей на линии
	/// </summary>
	public class SerialPortClass
	{
		#region Переменные
		public string Name="";
		public int BaudRate=9600;
		/// <summary>
		/// Индекс в списке паритета: нет, нечетный, четный
		/// </summary>
		public byte Parity=0;
		/// <summary>
		/// Индекс в списке стоп бит: 1, 1.5, 2
		/// </summary>
		public byte StopBits=0;
		/// <summary>
		/// Время ожидания ответа модуля, мс (0 - по умолчанию)
		/// </summary>
		public int ReadTimout=0;
		private const int DefaultTimout=200;
		/// <summary>
		/// Найденные модули
		/// </summary>
		public ArrayList Device=new ArrayList( );
		/// <summary>
		/// Ответившие адреса по порядку; null - модуль, описания которого нет
		/// </summary>
		private ArrayList Slots=new ArrayList( );
		private SerialPort Port;
		private Thread SearchThread=null;
		private bool StopSearchFlag=false;
		private int SearchLo, SearchHi;
		private SetProgressValue SearchProgress;
		private AfterThread SearchFinish;
		#endregion
		#region Конструкторы
		public delegate void SetProgressValue( int Val, int ErrCode );
		public delegate void AfterThread( SerialPortClass Port );
		public SerialPortClass( string name )
		{
			Name=name;
			Port=new SerialPort( name );
		}
		/// <summary>
		/// Порт, если он открывается (после проверки он закрыт), иначе null
		/// </summary>
		public static SerialPortClass CreateSerialPort( string portName )
		{
			SerialPortClass sp=new SerialPortClass( portName );
			if ( !sp.OpenPort( ) )
				return null;
			sp.Close( );
			return sp;
		}
		#endregion
		#region Управление портом
		public bool Opened
		{
			get { return Port.IsOpen; }
		}
		/// <summary>
		/// Передаёт порту скорость, паритет и стоп биты
		/// </summary>
		public void ReFreshCOMSettings( )
		{
			Port.BaudRate=BaudRate;
			Port.Parity=( Parity==1 ) ? System.IO.Ports.Parity.Odd : ( Parity==2 ) ? System.IO.Ports.Parity.Even : System.IO.Ports.Parity.None;
			Port.StopBits=( StopBits==1 ) ? System.IO.Ports.StopBits.OnePointFive : ( StopBits==2 ) ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One;
		}
		public bool OpenPort( )
		{
			try
			{
				if ( !Port.IsOpen )
				{
					ReFreshCOMSettings( );
					Port.Open( );
				}
			}
			catch
			{
			}
			return Port.IsOpen;
		}
		public void Close( )
		{
			try
			{
				Port.Close( );
			}
			catch
			{
			}
		}
		#endregion
		#region MODBUS RTU
		/// <summary>
		/// Функция 0x04: чтение count регистров с startReg. При ошибке null и её код в error
		/// </summary>
		public ushort[] ReadRegisters04( byte address, ushort startReg, ushort count, ref byte error )
		{
			byte[] req=new byte[] { address, 0x04, ( byte )( startReg>>8 ), ( byte )startReg, ( byte )( count>>8 ), ( byte )count };
			byte[] answ=Request( req, ref error );
			if ( answ==null )
				return null;
			// Ответ: адрес, функция, число байт, данные (старший байт первым), CRC
			if ( ( answ[2]&1 )!=0 )
			{
				error=250;
				return null;
			}
			if ( answ[2]<count*2 )
			{
				error=249;
				return null;
			}
			if ( answ[2]!=count*2 || answ.Length!=answ[2]+5 )
			{
				error=248;
				return null;
			}
			ushort[] data=new ushort[count];
			for ( int i=0 ; i<count ; i++ )
				data[i]=( ushort )( answ[3+2*i]<<8|answ[4+2*i] );
			return data;
		}
		/// <summary>
		/// Функция 0x10: запись count регистров с startReg. При ошибке false и её код в error
		/// </summary>
		public bool WriteRegisters10( byte address, ushort startReg, ushort count, ushort[] data, ref byte error )
		{
			byte[] req=new byte[7+count*2];
			req[0]=address;
			req[1]=0x10;
			req[2]=( byte )( startReg>>8 );
			req[3]=( byte )startReg;
			req[4]=( byte )( count>>8 );
			req[5]=( byte )count;
			req[6]=( byte )( count*2 );
			for ( int i=0 ; i<count ; i++ )
			{
				req[7+2*i]=( byte )( data[i]>>8 );
				req[8+2*i]=( byte )data[i];
			}
			byte[] answ=Request( req, ref error );
			if ( answ==null )
				return false;
			// Ответ повторяет адрес регистра и их количество
			if ( answ.Length!=8 || answ[2]!=req[2] || answ[3]!=req[3] || answ[4]!=req[4] || answ[5]!=req[5] )
			{
				error=248;
				return false;
			}
			return true;
		}
		/// <summary>
		/// Отправляет запрос (CRC добавляется здесь) и принимает ответ. Проверяет адрес, функцию и CRC ответа
		/// </summary>
		private byte[] Request( byte[] req, ref byte error )
		{
			lock ( this )
			{
				if ( !Port.IsOpen )
				{
					error=247;
					return null;
				}
				byte[] frame=new byte[req.Length+2];
				req.CopyTo( frame, 0 );
				ushort crc=CRC16( frame, req.Length );
				frame[req.Length]=( byte )crc;
				frame[req.Length+1]=( byte )( crc>>8 );
				try
				{
					Port.DiscardInBuffer( );
					Port.Write( frame, 0, frame.Length );
				}
				catch
				{
					error=255;
					return null;
				}
				WriteLOG( ">> ", frame, frame.Length );
				// Читаем до ожидаемой длины ответа или до истечения времени ожидания
				byte[] buf=new byte[260];
				int n=0;
				int need=5;
				DateTime end=DateTime.Now.AddMilliseconds( ReadTimout>0 ? ReadTimout : DefaultTimout );
				while ( n<need )
				{
					int left=( int )( end-DateTime.Now ).TotalMilliseconds;
					if ( left<=0 )
						break;
					try
					{
						Port.ReadTimeout=left;
						n+=Port.Read( buf, n, need-n );
					}
					catch
					{
						break;
					}
					if ( n>=3 )
					{
						if ( ( buf[1]&0x80 )!=0 )
							need=5;
						else if ( buf[1]==0x04 )
							need=buf[2]+5;
						else
							need=8;
					}
				}
				if ( n>0 )
					WriteLOG( "<< ", buf, n );
				if ( n==0 )
				{
					error=254;
					return null;
				}
				if ( n<5 )
				{
					error=248;
					return null;
				}
				crc=CRC16( buf, n-2 );
				if ( buf[n-2]!=( byte )crc || buf[n-1]!=( byte )( crc>>8 ) )
				{
					error=253;
					return null;
				}
				if ( buf[0]!=req[0] )
				{
					error=252;
					return null;
				}
				if ( buf[1]==( req[1]|0x80 ) )
				{
					error=buf[2];
					return null;
				}
				if ( buf[1]!=req[1] )
				{
					error=251;
					return null;
				}
				byte[] answ=new byte[n];
				Array.Copy( buf, answ, n );
				error=0;
				return answ;
			}
		}
		/// <summary>
		/// CRC-16 MODBUS первых len байт (в кадре младший байт первым)
		/// </summary>
		private static ushort CRC16( byte[] data, int len )
		{
			ushort crc=0xFFFF;
			for ( int i=0 ; i<len ; i++ )
			{
				crc^=data[i];
				for ( int b=0 ; b<8 ; b++ )
					crc=( ( crc&1 )!=0 ) ? ( ushort )( ( crc>>1 )^0xA001 ) : ( ushort )( crc>>1 );
			}
			return crc;
		}
		/// <summary>
		/// Журнал обмена: строка на запрос и на ответ, хранятся последние Constants.LOGLength строк
		/// </summary>
		private void WriteLOG( string dir, byte[] data, int count )
		{
			if ( !Constants.EnableLOG )
				return;
			try
			{
				ArrayList lines=new ArrayList( );
				if ( File.Exists( Constants.LOGfile ) )
					lines.AddRange( File.ReadAllLines( Constants.LOGfile ) );
				lines.Add( DateTime.Now.ToString( "dd.MM.yy HH:mm:ss.fff" )+" "+Name+" "+dir+BitConverter.ToString( data, 0, count ).Replace( "-", " " ) );
				while ( lines.Count>Constants.LOGLength )
					lines.RemoveAt( 0 );
				File.WriteAllLines( Constants.LOGfile, ( string[] )lines.ToArray( typeof( string ) ) );
			}
			catch
			{
			}
		}
		/// <summary>
		/// Текст ошибки обмена по её коду
		/// </summary>
		public string DecryptError( byte error )
		{
			switch ( error )
			{
				case 247:
					return "Ошибка открытия СОМ-порта.";
				case 248:
					return "Прибор ответил ерундой.";
				case 249:
					return "В ответе данных меньше, чем было запрошено.";
				case 250:
					return "Нечетное количество байт в данных в ответе.";
				case 251:
					return "Неверный код функции в ответе.";
				case 252:
					return "Неверный адрес в ответе.";
				case 253:
					return "Ошибка контрольной суммы в ответе.";
				case 254:
					return "Нет ответа от прибора.";
				case 255:
					return "Ошибка передачи запроса прибору.";
				default:
					return "Прибор сообщает об ошибке - "+error.ToString( );
			}
		}
		/// <summary>
		/// Байты в шестнадцатеричном виде в порядке их следования, например {0x04, 0x00} - "0400"
		/// </summary>
		public unsafe void HexToStr( byte* data, ref string result, int count )
		{
			result="";
			for ( int i=0 ; i<count ; i++ )
				result+=data[i].ToString( "X2" );
		}
		#endregion
		#region Поиск модулей
		public int DevicesCount
		{
			get { return Slots.Count; }
		}
		public DevBaseClass GetDeviceByID( int index )
		{
			return Slots[index] as DevBaseClass;
		}
		/// <summary>
		/// Запускает поиск модулей на адресах AddrLo..AddrHi; false, если поиск уже идёт.
		/// Прежний список модулей порта удаляется
		/// </summary>
		public bool SearchDevices( int AddrLo, int AddrHi, SetProgressValue Progress, AfterThread Finish )
		{
			if ( SearchThread!=null )
				return false;
			Device.Clear( );
			Slots.Clear( );
			SearchLo=AddrLo;
			SearchHi=AddrHi;
			SearchProgress=Progress;
			SearchFinish=Finish;
			StopSearchFlag=false;
			SearchThread=new Thread( new ThreadStart( Search ) );
			SearchThread.Start( );
			return true;
		}
		/// <summary>
		/// Прерывает поиск; true, если он шёл
		/// </summary>
		public bool StopSearch( )
		{
			if ( SearchThread==null )
				return false;
			StopSearchFlag=true;
			return true;
		}
		private void Search( )
		{
			try
			{
				if ( !OpenPort( ) )
				{
					if ( SearchProgress!=null )
						SearchProgress( SearchLo, 247 );
					return;
				}
				for ( int addr=SearchLo ; addr<=SearchHi && !StopSearchFlag ; addr++ )
				{
					// Идентификация: Model (два регистра) и Type
					byte ret=0;
					ushort[] id=ReadRegisters04( ( byte )addr, DevBaseClass.rMODEL, 3, ref ret );
					if ( SearchProgress!=null )
						SearchProgress( addr, ret );
					if ( id==null )
						continue;
					uint model=( uint )( id[0]<<16|id[1] );
					DevBaseClass dev;
					switch ( model )
					{
						case Constants.cEL4019:
							dev=new Dev_4019_Class( this, model, ( byte )addr );
							break;
						case Constants.cEL4060:
							dev=new Dev_4060_Class( this, model, ( byte )addr );
							break;
						default:
							dev=Dev_Universal_Class.CreateDevice( this, model, id[2], ( byte )addr );
							break;
					}
					Slots.Add( dev );
					if ( dev!=null )
						Device.Add( dev );
				}
			}
			finally
			{
				Close( );
				SearchThread=null;
				if ( SearchFinish!=null )
					SearchFinish( this );
			}
		}
		#endregion
	}
}
