/*
 * Represents one MODBUS module at Address behind ParentPort, and reads or writes its
 * identification and setup registers. All reads pass through ReadRegs (function 0x04) and all
 * writes through WriteRegs (function 0x10). These lock the object, open the port if needed and
 * close it again, then return "" on success or an error text prefixed with the value name. 32-bit
 * values and floats take two registers, high word first. The Read and Write methods update their
 * cached fields only after a successful exchange.
 */
using System;

namespace MODBUS_config
{
	/// <summary>
	/// Базовый класс модуля на линии: идентификация, код доступа, чтение и запись float
	/// </summary>
	public class DevBaseClass
	{
		#region Константы
		/// <summary>
		/// Регистры идентификации и кода доступа (32-битные значения - два регистра, старшее слово первым)
		/// </summary>
		public const ushort rMODE_INIT=1024;
		public const ushort rMODEL=1025;
		public const ushort rTYPE=1027;
		public const ushort rBAUDRATE=1028;
		public const ushort rADDRESS=1029;
		public const ushort rPARITY=1030;
		public const ushort rSN=1031;
		public const ushort rVER=1033;
		public const ushort rVER_SOFT=1035;
		public const ushort rVER_HARD=1036;
		public const ushort rDATE=1037;
		public const ushort rPROTOCOL=1049;
		public const ushort rSHA_LEVEL=1056;
		/// <summary>
		/// Скорости по коду скорости модуля (как в списке скоростей)
		/// </summary>
		private static uint[] BaudRates=new uint[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
		#endregion
		#region Переменные
		public string Name="";
		/// <summary>
		/// Must be set before any exchange, because ReadRegs and WriteRegs call its members
		/// directly.
		/// </summary>
		public SerialPortClass ParentPort=null;
		public uint Model=0;
		/// <summary>
		/// Slave address sent in every request of this module.
		/// </summary>
		public byte Address=0;
		public ushort Type=0;
		public string DevPath="";
		/// <summary>
		/// true, пока циклический обмен не идёт (выставляется в true для его остановки)
		/// </summary>
		public bool StopEx=true;
		public ushort MODE_INIT=0;
		/// <summary>
		/// Rate in bit/s looked up from the module's rate code; it is 0 when the code lies past the
		/// end of BaudRates.
		/// </summary>
		public uint visBaudRate=0;
		public byte visAddress=0;
		public byte visParity=0;
		public int SN=0;
		public uint VER=0;
		public ushort VER_SOFT=0;
		public ushort VER_HARD=0;
		public DateTime DATE=DateTime.Now;
		public ushort PROTOCOL=0;
		/// <summary>
		/// Уровни доступа для WriteSHAcode
		/// </summary>
		public ushort psvd_DQC_lvl=1;
		public ushort psvd_Adjuster_lvl=2;
		public ushort psvd_Debug_lvl=3;
		#endregion
		#region Обмен
		/// <summary>
		/// Читает Count регистров. Порт открывается, если закрыт, и тогда закрывается после чтения
		/// </summary>
		private string ReadRegs( ushort StartReg, ushort Count, ref ushort[] Data, string ValName )
		{
			lock ( this )
			{
				// Records that this call opened the port, so only a port it opened is closed
				// afterwards; a port that was already open stays open for the caller.
				bool IsClosed=false;
				if ( !ParentPort.Opened )
				{
					ParentPort.OpenPort( );
					IsClosed=true;
				}
				// When opening failed, code 247 gives the port-open message without the ValName
				// prefix.
				if ( !ParentPort.Opened )
					return ParentPort.DecryptError( 247 );
				byte ret=0;
				ushort[] data=ParentPort.ReadRegisters04( Address, StartReg, Count, ref ret );
				if ( IsClosed )
					ParentPort.Close( );
				// ret carries the error code set by ReadRegisters04; on failure Data keeps its old
				// contents.
				if ( data==null )
					return ValName+" - "+ParentPort.DecryptError( ret );
				Data=data;
				return "";
			}
		}
		private string WriteRegs( ushort StartReg, ushort[] Data, string ValName )
		{
			lock ( this )
			{
				bool IsClosed=false;
				if ( !ParentPort.Opened )
				{
					ParentPort.OpenPort( );
					IsClosed=true;
				}
				if ( !ParentPort.Opened )
					return ParentPort.DecryptError( 247 );
				byte ret=0;
				bool res=ParentPort.WriteRegisters10( Address, StartReg, ( ushort )Data.Length, Data, ref ret );
				if ( IsClosed )
					ParentPort.Close( );
				if ( !res )
					return ValName+" - "+ParentPort.DecryptError( ret );
				return "";
			}
		}
		private string ReadReg( ushort StartReg, ref ushort Val, string ValName )
		{
			ushort[] data=null;
			string err=ReadRegs( StartReg, 1, ref data, ValName );
			if ( err=="" )
				Val=data[0];
			return err;
		}
		private string ReadUInt32( ushort StartReg, ref uint Val, string ValName )
		{
			ushort[] data=null;
			string err=ReadRegs( StartReg, 2, ref data, ValName );
			if ( err=="" )
				Val=( uint )( data[0]<<16|data[1] );
			return err;
		}
		private string WriteUInt32( ushort StartReg, uint Val, string ValName )
		{
			// Splits high word first, so 0x12345678 becomes {0x1234, 0x5678}, the inverse of
			// ReadUInt32.
			return WriteRegs( StartReg, new ushort[] { ( ushort )( Val>>16 ), ( ushort )Val }, ValName );
		}
		/// <summary>
		/// float из двух регистров с позиции pos (IEEE-754, старшее слово первым)
		/// </summary>
		public static float RegToFloat( ushort[] data, int pos )
		{
			// Rebuilds the 32-bit pattern and reinterprets it as a float. GetBytes and ToSingle
			// use the same byte order, so {0x3F80, 0x0000} gives 1.0f. data must hold an element
			// at pos+1.
			return BitConverter.ToSingle( BitConverter.GetBytes( ( uint )( data[pos]<<16|data[pos+1] ) ), 0 );
		}
		public string ReadFloat( ushort StartReg, ref float Val, string ValName )
		{
			ushort[] data=null;
			string err=ReadRegs( StartReg, 2, ref data, ValName );
			if ( err=="" )
				Val=RegToFloat( data, 0 );
			return err;
		}
		/// <summary>
		/// destVal получает Val только после того, как модуль принял запись
		/// </summary>
		public string WriteFloat( ushort StartReg, float Val, ref float destVal, string ValName )
		{
			// Reinterprets the float's bits as a uint: 1.0f becomes 0x3F800000 and then registers
			// {0x3F80, 0x0000}.
			string err=WriteUInt32( StartReg, BitConverter.ToUInt32( BitConverter.GetBytes( Val ), 0 ), ValName );
			if ( err=="" )
				destVal=Val;
			return err;
		}
		#endregion
		#region Идентификация
		public string MODE_INITRead( )
		{
			return ReadReg( rMODE_INIT, ref MODE_INIT, "MODE_INIT" );
		}
		public string TypeRead( )
		{
			return ReadReg( rTYPE, ref Type, "Type" );
		}
		public string BAUDRATERead( )
		{
			ushort code=0;
			string err=ReadReg( rBAUDRATE, ref code, "BAUDRATE" );
			if ( err=="" )
				visBaudRate=( code<BaudRates.Length ) ? BaudRates[code] : 0;
			return err;
		}
		public string AddressRead( )
		{
			ushort val=0;
			string err=ReadReg( rADDRESS, ref val, "Address" );
			if ( err=="" )
				visAddress=( byte )val;
			return err;
		}
		public string PARITYRead( )
		{
			ushort val=0;
			string err=ReadReg( rPARITY, ref val, "PARITY" );
			if ( err=="" )
				visParity=( byte )val;
			return err;
		}
		public string SNRead( )
		{
			uint val=0;
			string err=ReadUInt32( rSN, ref val, "SN" );
			if ( err=="" )
				SN=( int )val;
			return err;
		}
		public string VERRead( )
		{
			return ReadUInt32( rVER, ref VER, "VER" );
		}
		public string VER_SOFTRead( )
		{
			return ReadReg( rVER_SOFT, ref VER_SOFT, "VER_SOFT" );
		}
		public string VER_HARDRead( )
		{
			return ReadReg( rVER_HARD, ref VER_HARD, "VER_HARD" );
		}
		/// <summary>
		/// Дата упакована в регистр: (год-2000)&lt;&lt;9 | месяц&lt;&lt;5 | день
		/// </summary>
		public string DATERead( )
		{
			ushort val=0;
			string err=ReadReg( rDATE, ref val, "DATE" );
			if ( err=="" )
				DATE=new DateTime( 2000+( val>>9 ), ( val>>5 )&0x0F, val&0x1F );
			return err;
		}
		public string PROTOCOLRead( )
		{
			return ReadReg( rPROTOCOL, ref PROTOCOL, "PROTOCOL" );
		}
		public string AddressWrite( byte val )
		{
			string err=WriteRegs( rADDRESS, new ushort[] { val }, "Address(WR)" );
			if ( err=="" )
				visAddress=val;
			return err;
		}
		/// <summary>
		/// val - код скорости (индекс в списке скоростей)
		/// </summary>
		public string BAUDRATEWrite( byte val )
		{
			string err=WriteRegs( rBAUDRATE, new ushort[] { val }, "BAUDRATE(WR)" );
			if ( err=="" )
				visBaudRate=( val<BaudRates.Length ) ? BaudRates[val] : 0;
			return err;
		}
		public string PARITYWrite( byte val )
		{
			string err=WriteRegs( rPARITY, new ushort[] { val }, "PARITY(WR)" );
			if ( err=="" )
				visParity=val;
			return err;
		}
		public string PROTOCOLWrite( byte val )
		{
			string err=WriteRegs( rPROTOCOL, new ushort[] { val }, "PROTOCOL(WR)" );
			if ( err=="" )
				PROTOCOL=val;
			return err;
		}
		public string SNWrite( int sn )
		{
			string err=WriteUInt32( rSN, ( uint )sn, "SN(WR)" );
			if ( err=="" )
				SN=sn;
			return err;
		}
		public string DATEWrite( DateTime date )
		{
			// Inverse of the packing in DATERead. The time of day is dropped, and only years 2000
			// to 2127 fit the 7 year bits.
			string err=WriteRegs( rDATE, new ushort[] { ( ushort )( ( date.Year-2000 )<<9|date.Month<<5|date.Day ) }, "DATE(WR)" );
			if ( err=="" )
				DATE=date.Date;
			return err;
		}
		/// <summary>
		/// Значение из текста, как его показывает HexToStr на вкладке: пары цифр, первой - младший байт
		/// </summary>
		private static bool StrToHex( string str, ref uint val )
		{
			// Each two-digit pair becomes one byte, with the first pair lowest: the shift 4*i is
			// 0, 8, 16 and 24 for i = 0, 2, 4 and 6, so "3412" gives 0x1234. An empty string gives
			// 0 and true. Odd length, more than 8 characters, or a pair Convert.ToByte rejects
			// with FormatException gives false.
			val=0;
			if ( str.Length>8 || ( str.Length&1 )!=0 )
				return false;
			try
			{
				for ( int i=0 ; i<str.Length ; i+=2 )
					val|=( uint )Convert.ToByte( str.Substring( i, 2 ), 16 )<<( 4*i );
			}
			catch ( FormatException )
			{
				return false;
			}
			return true;
		}
		public string VERWrite( string ver )
		{
			uint val=0;
			if ( !StrToHex( ver, ref val ) )
				return "VER(WR) - неверное значение "+ver;
			string err=WriteUInt32( rVER, val, "VER(WR)" );
			if ( err=="" )
				VER=val;
			return err;
		}
		public string ModelWrite( string model )
		{
			uint val=0;
			if ( !StrToHex( model, ref val ) )
				return "Model(WR) - неверное значение "+model;
			string err=WriteUInt32( rMODEL, val, "Model(WR)" );
			if ( err=="" )
				Model=val;
			return err;
		}
		/// <summary>
		/// Код доступа: уровень в регистр 1056, пароль с 1057 по два байта на регистр, старший байт первым
		/// </summary>
		public string WriteSHAcode( ushort level, byte[] password )
		{
			// One register for the level plus one per two password bytes, rounded up: 3 bytes give
			// 1+2 = 3 registers.
			ushort[] data=new ushort[1+( password.Length+1 )/2];
			data[0]=level;
			for ( int i=0 ; i<password.Length ; i++ )
				data[1+i/2]|=( ushort )( ( i&1 )==0 ? password[i]<<8 : password[i] );
			return WriteRegs( rSHA_LEVEL, data, "SHAcode(WR)" );
		}
		#endregion
	}
}
