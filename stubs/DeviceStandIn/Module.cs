// Stands in for one MODBUS RTU module on the line: a store of 65536 registers (what is written is read back)
// with the identification registers of the decided register map, and command registers that read 0 again
// once the module has done the command.
//
// A module is given on the command line as one argument of comma-separated key=value items:
//   addr=N         MODBUS address (required)
//   model=N        Model, registers 1025-1026         type=N   Type, register 1027
//   sn=N           SN, registers 1031-1032             ver=N    VER, registers 1033-1034
//   date=Y-M-D     DATE, register 1037 (default 2010-01-01)
//   text=S         TEXT, registers 1038-1045 (default 16 spaces; no commas)
//   reg=R:V        register R holds V                  u32=R:V  V in R, R+1 (high word first)
//   float=R:V      IEEE-754 single V in R, R+1 (high word first)
//   cmd=R          R is a command register too (e.g. a GoGo button of a universal module)
//   clb=A-B        registers A..B are the working calibration copy (SAVE_CLB / RESTORE_CLB / VERIFY_CLB)
// Numbers are decimal or 0x hex; reg/u32/float/cmd may repeat. Defaults: baud code 3 (9600), parity 0,
// MODE_INIT 0, PROTOCOL 0, Address register = addr.
// Commands: BLINK 1046, LATCH 1047, RESET 1048, DEFAULT_SET 1051, RESTORE_CLB 1053, SAVE_CLB 1054, INIT_ALL 1055,
// for Model 0x4000109 (EL-4019) also GoSelfCalibADC 1538, GoCompMeter 1546, 1602..1604, and those named by cmd=.
// A nonzero write to one of them is done CommandDelay ms later and the register then reads 0. SAVE_CLB copies
// the calibration registers to the backup copy, RESTORE_CLB copies the backup back. VERIFY_CLB 1052 reads 1
// while the working and backup copies match, else 0.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DeviceStandIn
{
	public class Module
	{
		public const int MODE_INIT=1024, MODEL=1025, TYPE=1027, BAUDRATE=1028, ADDRESS=1029, PARITY=1030, SN=1031,
			VER=1033, VER_SOFT=1035, VER_HARD=1036, DATE=1037, TEXT=1038, BLINK=1046, LATCH=1047, RESET=1048,
			PROTOCOL=1049, DEFAULT_SET=1051, VERIFY_CLB=1052, RESTORE_CLB=1053, SAVE_CLB=1054, INIT_ALL=1055;
		public const uint cEL4019=0x4000109;

		public readonly byte Address;
		/// <summary>The register store; lock it to change several registers at once.</summary>
		public readonly ushort[] Regs=new ushort[65536];
		public readonly List<int> Commands=new List<int> { BLINK, LATCH, RESET, DEFAULT_SET, RESTORE_CLB, SAVE_CLB, INIT_ALL };
		public int ClbFirst=0, ClbLast=-1;
		public ushort[] ClbBackup=new ushort[0];
		public int CommandDelay=300;
		readonly Dictionary<int, DateTime> pending=new Dictionary<int, DateTime>();

		public Module( byte address, uint model, ushort type, int sn )
		{
			Address=address;
			SetUInt32( MODEL, model );
			Regs[TYPE]=type;
			Regs[BAUDRATE]=3;
			Regs[ADDRESS]=address;
			SetUInt32( SN, ( uint )sn );
			SetDate( new DateTime( 2010, 1, 1 ) );
			SetText( "" );
			if ( model==cEL4019 )
				Commands.AddRange( new int[] { 1538, 1546, 1602, 1603, 1604 } );
		}

		/// <summary>Builds a module from its command-line argument (see the header).</summary>
		public static Module Parse( string spec )
		{
			Dictionary<string, string> first=new Dictionary<string, string>( );
			List<string[]> items=new List<string[]>( );
			foreach ( string item in spec.Split( ',' ) )
			{
				int eq=item.IndexOf( '=' );
				if ( eq<=0 )
					throw new ArgumentException( "bad item '"+item+"' in '"+spec+"'" );
				string[] kv=new string[] { item.Substring( 0, eq ), item.Substring( eq+1 ) };
				items.Add( kv );
				if ( !first.ContainsKey( kv[0] ) )
					first[kv[0]]=kv[1];
			}
			if ( !first.ContainsKey( "addr" ) )
				throw new ArgumentException( "addr= missing in '"+spec+"'" );
			Module m=new Module( ( byte )Num( first["addr"] ),
				first.ContainsKey( "model" ) ? ( uint )Num( first["model"] ) : 0,
				first.ContainsKey( "type" ) ? ( ushort )Num( first["type"] ) : ( ushort )0,
				first.ContainsKey( "sn" ) ? ( int )Num( first["sn"] ) : 0 );
			foreach ( string[] kv in items )
			{
				string[] rv=kv[1].Split( ':', '-' );
				switch ( kv[0] )
				{
					case "addr": case "model": case "type": case "sn":
						break;
					case "ver":
						m.SetUInt32( VER, ( uint )Num( kv[1] ) );
						break;
					case "date":
						m.SetDate( DateTime.ParseExact( kv[1], "yyyy-MM-dd", CultureInfo.InvariantCulture ) );
						break;
					case "text":
						m.SetText( kv[1] );
						break;
					case "reg":
						m.Regs[( int )Num( rv[0] )]=( ushort )Num( rv[1] );
						break;
					case "u32":
						m.SetUInt32( ( int )Num( rv[0] ), ( uint )Num( rv[1] ) );
						break;
					case "float":
						m.SetFloat( ( int )Num( rv[0] ), float.Parse( kv[1].Substring( kv[1].IndexOf( ':' )+1 ), CultureInfo.InvariantCulture ) );
						break;
					case "cmd":
						m.Commands.Add( ( int )Num( kv[1] ) );
						break;
					case "clb":
						m.ClbFirst=( int )Num( rv[0] );
						m.ClbLast=( int )Num( rv[1] );
						break;
					default:
						throw new ArgumentException( "unknown item '"+kv[0]+"' in '"+spec+"'" );
				}
			}
			m.ClbBackup=m.ClbCopy( );
			return m;
		}

		static long Num( string s )
		{
			if ( s.StartsWith( "0x" ) || s.StartsWith( "0X" ) )
				return long.Parse( s.Substring( 2 ), NumberStyles.HexNumber );
			return long.Parse( s, CultureInfo.InvariantCulture );
		}

		public void SetUInt32( int reg, uint val )
		{
			Regs[reg]=( ushort )( val>>16 );
			Regs[reg+1]=( ushort )val;
		}
		public uint GetUInt32( int reg )
		{
			return ( uint )Regs[reg]<<16|Regs[reg+1];
		}
		public void SetFloat( int reg, float val )
		{
			SetUInt32( reg, BitConverter.ToUInt32( BitConverter.GetBytes( val ), 0 ) );
		}
		public float GetFloat( int reg )
		{
			return BitConverter.ToSingle( BitConverter.GetBytes( GetUInt32( reg ) ), 0 );
		}
		public void SetDate( DateTime d )
		{
			Regs[DATE]=( ushort )( ( d.Year-2000 )<<9|d.Month<<5|d.Day );
		}
		/// <summary>TEXT: 8 registers, two characters each, high byte first, padded with spaces.</summary>
		public void SetText( string s )
		{
			s=s.PadRight( 16 );
			for ( int i=0 ; i<8 ; i++ )
				Regs[TEXT+i]=( ushort )( ( s[2*i]&0xFF )<<8|( s[2*i+1]&0xFF ) );
		}

		ushort[] ClbCopy( )
		{
			int n=ClbLast>=ClbFirst ? ClbLast-ClbFirst+1 : 0;
			ushort[] copy=new ushort[n];
			Array.Copy( Regs, ClbFirst, copy, 0, n );
			return copy;
		}
		public bool CopiesMatch( )
		{
			ushort[] copy=ClbCopy( );
			if ( copy.Length!=ClbBackup.Length )
				return false;
			for ( int i=0 ; i<copy.Length ; i++ )
				if ( copy[i]!=ClbBackup[i] )
					return false;
			return true;
		}

		/// <summary>Function 0x04: the registers start..start+count-1.</summary>
		public ushort[] Read( int start, int count )
		{
			lock ( Regs )
			{
				if ( start<=VERIFY_CLB && VERIFY_CLB<start+count )
					Regs[VERIFY_CLB]=( ushort )( CopiesMatch( ) ? 1 : 0 );
				ushort[] data=new ushort[count];
				Array.Copy( Regs, start, data, 0, count );
				return data;
			}
		}

		/// <summary>Function 0x10: stores data from start; a nonzero value in a command register starts that command.</summary>
		public void Write( int start, ushort[] data )
		{
			lock ( Regs )
			{
				Array.Copy( data, 0, Regs, start, data.Length );
				for ( int r=start ; r<start+data.Length ; r++ )
					if ( Commands.Contains( r ) )
					{
						if ( Regs[r]!=0 )
							pending[r]=DateTime.Now.AddMilliseconds( CommandDelay );
						else
							pending.Remove( r );
					}
			}
		}

		/// <summary>Finishes the commands that are due: does them and sets their registers to 0.</summary>
		public void Step( DateTime now )
		{
			lock ( Regs )
			{
				List<int> due=new List<int>( );
				foreach ( KeyValuePair<int, DateTime> p in pending )
					if ( p.Value<=now )
						due.Add( p.Key );
				foreach ( int r in due )
				{
					pending.Remove( r );
					if ( r==SAVE_CLB )
						ClbBackup=ClbCopy( );
					else if ( r==RESTORE_CLB )
						Array.Copy( ClbBackup, 0, Regs, ClbFirst, ClbBackup.Length );
					Regs[r]=0;
				}
			}
		}
	}
}
