// The rules and error paths the jobs rest on: the reply checks, values packed into registers, the kinds of
// parameters, the description's flags and prefixes, and the project file's type check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeviceStandIn;
using Xunit;

namespace MODBUS_config.Tests
{
	public class RuleTests
	{
		[Fact]
		public void BadRepliesGiveTheirErrorsAndKeepTheValue( )
		{
			using ( Peer peer=new Peer( ) )
			{
				Dev_4019_Class d=new Dev_4019_Class( new SerialPortClass( "COM8" ), Constants.cEL4019, 1 );
				peer.Reply=req => Peer.Frame( 1, 4, 2, 0, 42 );
				Assert.Equal( "", d.ENCNRead( ) );
				Assert.Equal( 42, d.ENCN );
				byte[] badCrc=Peer.Frame( 1, 4, 2, 0, 7 );
				badCrc[6]^=0xFF;
				var cases=new[]
				{
					Tuple.Create( ( byte[] )null, "Нет ответа от прибора." ),
					Tuple.Create( badCrc, "Ошибка контрольной суммы в ответе." ),
					Tuple.Create( Peer.Frame( 2, 4, 2, 0, 7 ), "Неверный адрес в ответе." ),
					Tuple.Create( Peer.Frame( 1, 0x84, 2 ), "Прибор сообщает об ошибке - 2" ),
					Tuple.Create( Peer.Frame( 1, 3, 2, 0, 7 ), "Неверный код функции в ответе." ),
				};
				foreach ( var c in cases )
				{
					peer.Reply=req => c.Item1;
					Assert.Equal( "ENCN - "+c.Item2, d.ENCNRead( ) );
					Assert.Equal( 42, d.ENCN );
				}
				// a write is answered with the start register and count it asked for
				peer.Reply=req => Peer.Frame( 1, 0x10, 0, 220, 0, 2 );
				Assert.Equal( "ENCN(WR) - Прибор ответил ерундой.", d.ENCNWrite( 5 ) );
				Assert.Equal( 42, d.ENCN );
			}
		}

		[Fact]
		public void FloatsAndStringsArePackedIntoRegisters( )
		{
			using ( Line line=Bench.Line( Bench.EL4019, Bench.Uni24 ) )
			{
				Dev_4019_Class d=new Dev_4019_Class( new SerialPortClass( "COM7" ), Constants.cEL4019, 1 );
				Module m=line.Modules[1];
				// IEEE-754 single, high word first (both words matter)
				Assert.Equal( "", d.Offset1Write( -0.1f ) );
				Assert.Equal( new ushort[] { 0xBDCC, 0xCCCD }, m.Regs.Skip( 1571 ).Take( 2 ) );
				m.SetFloat( 1282, 0.1f );
				Assert.Equal( "", d.Value2Read( ) );
				Assert.Equal( 0.1f, d.Value2 );
				// two characters a register, high byte first, padded with spaces to 16, longer cut to 16
				Assert.Equal( "", d.TEXTWrite( "abc" ) );
				Assert.Equal( new ushort[] { 0x6162, 0x6320, 0x2020 }, m.Regs.Skip( Module.TEXT ).Take( 3 ) );
				Assert.Equal( "", d.TEXTRead( ) );
				Assert.Equal( "abc             ", d.TEXT );
				Assert.Equal( "", d.TEXTWrite( "ABCDEFGHIJKLMNOPQRS" ) );
				Assert.Equal( "ABCDEFGHIJKLMNOP", Bench.Text( m ) );
				Assert.Equal( 0, m.Regs[Module.BLINK] );
				// a string of fewer registers is padded to them alone
				Dev_Universal_Class u=Bench.Universal( new SerialPortClass( "COM7" ) );
				string written="";
				line.Modules[3].Regs[12]=0x55;
				Assert.Equal( "", u.WriteString( 10, "ab", 2, ref written, "ID" ) );
				Assert.Equal( new ushort[] { 0x6162, 0x2020, 0x55 }, line.Modules[3].Regs.Skip( 10 ).Take( 3 ) );
			}
		}

		[Fact]
		public void AWriteWhoseReadFailsIsNoSuccess( )
		{
			Dev_Universal_Class d=Bench.Universal( new SerialPortClass( "COM8" ) );
			using ( Peer peer=new Peer( ) )
			{
				List<byte> functions=new List<byte>( );
				// writes are done, reads refused
				peer.Reply=req => { lock ( functions ) functions.Add( req[1] ); return req[1]==0x10 ? Peer.Frame( req.Take( 6 ).ToArray( ) ) : Peer.Frame( 3, 0x84, 4 ); };
				// the command was given, but whether the module did it is never read
				Assert.Equal( "Ошибка.", d.GoLATCH( ) );
				// a bit is not written over the other bits of a register that could not be read
				lock ( functions ) functions.Clear( );
				Assert.NotEqual( "", d.Par( "CH1ON" ).WriteParam( true ) );
				lock ( functions ) Assert.DoesNotContain( ( byte )0x10, functions );
			}
		}

		[Fact]
		public void BitListAndGroupedParameters( )
		{
			using ( Line line=Bench.Line( Bench.Uni24+",reg=12:2,float=0:5,float=2:9" ) )
			{
				Dev_Universal_Class d=Bench.Universal( new SerialPortClass( "COM7" ) );
				Module m=line.Modules[3];
				// two bits of register 12: each write keeps the other bits the module has
				Assert.Equal( "", d.Par( "CH1ON" ).WriteParam( true ) );
				Assert.Equal( 3, m.Regs[12] );
				Assert.Equal( "", d.Par( "CH2ON" ).WriteParam( false ) );
				Assert.Equal( 1, m.Regs[12] );
				Assert.False( d.Par( "CH2ON" ).BoolVal );
				// a list (Range.xls) is written by its text and shown by its value
				Assert.Equal( "", d.Par( "RANGE" ).WriteParam( "4..20 мА" ) );
				Assert.Equal( 4, m.Regs[10] );
				m.Regs[10]=2;
				Assert.Equal( "", d.Par( "RANGE" ).ReadParam( ) );
				Assert.Equal( "±1 В", d.Par( "RANGE" ).GetCurrListString( ) );
				// rows at the same register make a group read by its first row; bits never group
				Parameter_Class ain1=d.Par( "AIN1" ), ain2=d.Par( "AIN2" );
				Assert.Equal( new[] { ain2, d.Par( "AIN3" ), d.Par( "AIN4" ) }, ain1.Claster.Cast<Parameter_Class>( ) );
				Assert.True( ain2.Grupped );
				Assert.False( d.Par( "CH2ON" ).Grupped );
				Assert.Empty( d.Par( "CH1ON" ).Claster );
				Assert.Equal( "", ain2.ReadParam( ) );
				Assert.Equal( 0f, ain2.FloatVal );
				Assert.Equal( "", ain1.ReadParam( ) );
				Assert.Equal( 9f, ain2.FloatVal );
			}
		}

		[Fact]
		public void DescriptionFlagsAndPrefixes( )
		{
			using ( Line line=Bench.Line( Bench.Uni24+",reg=9:0xFF,reg=8:3" ) )
			{
				Dev_Universal_Class d=Bench.Universal( new SerialPortClass( "COM7" ) );
				Module m=line.Modules[3];
				// H-: edited as hex
				Assert.Equal( "", d.Par( "ALMASK" ).ReadParam( ) );
				Assert.Equal( "00FF", d.Par( "ALMASK" ).StringVal );
				Assert.Equal( "", d.Par( "ALMASK" ).WriteParam( "1A2B" ) );
				Assert.Equal( 0x1A2B, m.Regs[9] );
				// S- and D-: the access code of the adjuster's or the OTK's level goes first
				byte[] saved=( byte[] )Constants.psvd_Adjuster.Clone( );
				Constants.psvd_Adjuster[0]=0x12;
				Constants.psvd_Adjuster[1]=0x34;
				Constants.psvd_Adjuster[16]=0x56;
				try
				{
					Assert.Equal( "", d.Par( "OFFS" ).WriteParam( 0.5f ) );
				}
				finally
				{
					saved.CopyTo( Constants.psvd_Adjuster, 0 );
				}
				Assert.Equal( new ushort[] { 2, 0x1234, 0, 0, 0, 0, 0, 0, 0, 0x5600 }, m.Regs.Skip( 1056 ).Take( 10 ) );
				Assert.Equal( 0.5f, m.GetFloat( 100 ) );
				Assert.Equal( "", d.Par( "OTK" ).WriteParam( false ) );
				Assert.Equal( 1, m.Regs[1056] );
				// column 4 = 1: read-only, a write sends nothing
				Assert.Equal( "", d.Par( "STAT" ).WriteParam( 7 ) );
				Assert.Equal( 3, m.Regs[8] );
				// 1-W-$STAT-: the button's value, wait for the command, then reread STAT
				Parameter_Class btn=d.Par( "SELFCAL" );
				Assert.Equal( new object[] { ( ushort )1, true, true }, new object[] { btn.BtnValue, btn.Wait, btn.RefreshOne } );
				Assert.Equal( new[] { d.Par( "STAT" ) }, btn.RefreshablePar.Cast<Parameter_Class>( ) );
				Assert.False( d.Par( "FILT" ).Wait );
				// the grid's cells: '#' a label, '>' a switch, '&' polled and charted, '$' polled, a name alone neither
				Assert.Equal( Parameter_Class.ParType.None, d.ParamGrid[0, 1].Type );
				Assert.Equal( "Канал 1", d.ParamGrid[0, 1].FullName );
				Assert.Equal( Parameter_Class.ParType.ExchangeSwitch, d.ParamGrid[1, 0].Type );
				Assert.Same( d.Par( "AIN1" ), d.ParamGrid[1, 1] );
				Assert.Equal( new[] { true, true, false }, new[] { "AIN1", "AIN3", "RANGE" }.Select( n => d.Par( n ).Exchangeable ) );
				Assert.Equal( new[] { true, false, false }, new[] { "AIN1", "AIN3", "RANGE" }.Select( n => d.Par( n ).GraphExchangeable ) );
				Assert.Same( d.Par( "OTKNUM" ), d.OTKGrid[2, 1] );
				Assert.Same( d.Par( "SLOPE" ), d.AdjusterGrid[2, 1] );
			}
		}

		[Fact]
		public void ALineLoggedByAPollAfterTheWindowClosedIsDropped( )
		{
			MainForm.MForm=new MainForm( );
			MainForm.MForm.Show( );
			MainForm.MForm.Close( );
			Exception thrown=null;
			System.Threading.Thread poll=new System.Threading.Thread( ( ) =>
			{
				try { typeof( MainForm ).GetMethod( "AddLogMsg", Bench.Own ).Invoke( MainForm.MForm, new object[] { "ENCN - Нет ответа от прибора." } ); }
				catch ( Exception e ) { thrown=e.InnerException; }
			} );
			poll.Start( );
			poll.Join( );
			MainForm.MForm=null;
			Assert.Null( thrown );
		}

		[Fact]
		public void ProjectFileOfAnotherTypeIsRefused( )
		{
			Dev_Universal_Class d=Bench.Universal( new SerialPortClass( "COM7" ) );
			string file=Path.Combine( Constants.ApplicationDIR, "other.prj" );
			d.Par( "PERIOD" ).UshortVal=300;
			Assert.True( d.SaveToFile( file ) );
			string[] lines=File.ReadAllLines( file );
			lines[1]="25";
			File.WriteAllLines( file, lines );
			d.Par( "PERIOD" ).UshortVal=77;
			bool loaded=true;
			Assert.Equal( new[] { Constants.ErrorCaption }, Bench.Boxes( ( ) => loaded=d.LoadFile( file ) ) );
			Assert.False( loaded );
			Assert.Equal( 77, d.Par( "PERIOD" ).UshortVal );
		}
	}
}
