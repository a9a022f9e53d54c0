// One test a job, done the way the main window does it: SerialPortClass on a pseudo-terminal to the device
// stand-in, the module classes on it, the universal module built from the shipped description (type 24).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace MODBUS_config.Tests
{
	/// <summary>
	/// Each test builds its own Line, so the COM7 link and the modules' registers exist only inside
	/// that test's using block. Bench's assembly attribute keeps the tests from running at the same
	/// time, because they share that link name and the program's static settings.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void SearchFindsTheModulesOnThePort( )
		{
			using ( Bench.Line( Bench.EL4019, Bench.EL4060, Bench.Uni24, "addr=5,model=0x4009900,type=99" ) )
			{
				// COMSearch keeps the ports that open
				SerialPortClass port=SerialPortClass.CreateSerialPort( "COM7" );
				Assert.NotNull( port );
				Assert.Null( SerialPortClass.CreateSerialPort( "COM29" ) );
				Dictionary<int, int> codes=new Dictionary<int, int>( );
				ManualResetEvent finished=new ManualResetEvent( false );
				Assert.True( port.SearchDevices( 1, 6, ( addr, err ) => codes[addr]=err, p => finished.Set( ) ) );
				Assert.True( finished.WaitOne( 5000 ) );
				// Results are ordered by address 1..6. Addresses 1, 2, 3 and 5 report 0. The
				// unanswered addresses 4 and 6 are expected to report 254.
				Assert.Equal( new[] { 0, 0, 0, 254, 0, 254 }, codes.OrderBy( c => c.Key ).Select( c => c.Value ) );
				// address 5 answers, but no description of its type is beside the program
				Assert.Equal( 4, port.DevicesCount );
				Assert.Null( port.GetDeviceByID( 3 ) );
				Assert.Equal( 3, port.Device.Count );
				Dev_4019_Class el4019=Assert.IsType<Dev_4019_Class>( port.GetDeviceByID( 0 ) );
				Assert.Equal( 1, el4019.Address );
				Assert.Equal( 2, Assert.IsType<Dev_4060_Class>( port.GetDeviceByID( 1 ) ).Address );
				Dev_Universal_Class uni=Assert.IsType<Dev_Universal_Class>( port.GetDeviceByID( 2 ) );
				Assert.Equal( "EL-4024 (AIN-4)", uni.Name );
				// The values are boxed as int, uint and int so that they compare equal to the
				// Uni24 spec: addr=3, model=0x4002400, type=24.
				Assert.Equal( new object[] { 3, 0x4002400u, 24 }, new object[] { ( int )uni.Address, uni.Model, ( int )uni.Type } );
				Assert.Same( port, uni.ParentPort );
				Assert.False( port.Opened );
			}
		}

		[Fact]
		public void IdentificationIsReadAndWritten( )
		{
			// Parse applies the items after the Module constructor has run. So reg=1028:4
			// (BAUDRATE) and the other reg= items replace the defaults it set: baud code 3, parity
			// 0, MODE_INIT 0, PROTOCOL 0.
			using ( Line line=Bench.Line( Bench.Uni24+",ver=0x01020304,date=2010-05-17,text=Shop,reg=1024:1,reg=1028:4,reg=1030:2,reg=1035:7,reg=1036:2,reg=1049:1" ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_Universal_Class d=Bench.Universal( port );
				// ReadExchangeTab
				Assert.True( port.OpenPort( ) );
				Assert.Equal( "", d.MODE_INITRead( )+d.TEXTRead( )+d.TypeRead( )+d.BAUDRATERead( )+d.AddressRead( )+d.PARITYRead( )
					+d.SNRead( )+d.VER_HARDRead( )+d.VERRead( )+d.VER_SOFTRead( )+d.DATERead( )+d.PROTOCOLRead( ) );
				port.Close( );
				Assert.Equal( 1, d.MODE_INIT );
				// SetText pads "Shop" with spaces to 16 characters. The read-back TEXT therefore
				// carries 12 trailing spaces.
				Assert.Equal( "Shop            ", d.TEXT );
				Assert.Equal( 24, d.Type );
				// The module holds baud code 4, and the test expects it shown as 19200. Later,
				// code 6 is expected to show as 57600.
				Assert.Equal( 19200u, d.visBaudRate );
				Assert.Equal( 3, d.visAddress );
				Assert.Equal( 2, d.visParity );
				Assert.Equal( 1003, d.SN );
				Assert.Equal( 0x01020304u, d.VER );
				Assert.Equal( 7, d.VER_SOFT );
				Assert.Equal( 2, d.VER_HARD );
				// SetDate stored (2010-2000)<<9 | 5<<5 | 17 = 5120+160+17 = 5297. The device class
				// must decode that to 17 May 2010.
				Assert.Equal( new DateTime( 2010, 5, 17 ), d.DATE );
				Assert.Equal( 1, d.PROTOCOL );
				// WriteExchangeTab, then OTKWrite_Click (access code of the OTK level, SN, date)
				Assert.True( port.OpenPort( ) );
				Assert.Equal( "", d.AddressWrite( 5 )+d.BAUDRATEWrite( 6 )+d.PARITYWrite( 1 )+d.PROTOCOLWrite( 0 ) );
				port.Close( );
				Assert.Equal( "", d.WriteSHAcode( d.psvd_DQC_lvl, Constants.psvd_DQC )+d.SNWrite( 4321 )+d.DATEWrite( new DateTime( 2011, 2, 3 ) ) );
				Module m=line.Modules[3];
				Assert.Equal( new ushort[] { 5, 6, 1, 0, 1 }, new[] { m.Regs[Module.ADDRESS], m.Regs[Module.BAUDRATE], m.Regs[Module.PARITY], m.Regs[Module.PROTOCOL], m.Regs[1056] } );
				Assert.Equal( 4321u, m.GetUInt32( Module.SN ) );
				// The expected value is 2011-02-03 packed as SetDate packs it: 11<<9 | 2<<5 | 3 =
				// 5632+64+3 = 5699.
				Assert.Equal( 11<<9|2<<5|3, m.Regs[Module.DATE] );
				Assert.Equal( 57600u, d.visBaudRate );
				Assert.False( port.Opened );
				// selecting the module shows what it reports; a parity code the list lacks leaves the list as it was
				m.Regs[Module.PARITY]=5;
				m.Regs[Module.PROTOCOL]=1;
				Bench.Select( "ReFreshUnidev", d, field =>
				{
					Assert.Equal( 5, d.visParity );
					// Index 1 of the Protocoltype list is expected for PROTOCOL register value 1.
					Assert.Equal( 1, ( ( ComboBox )field( "Protocoltype" ) ).SelectedIndex );
				} );
			}
		}

		[Fact]
		public unsafe void TextIsWrittenWithVersionAndModel( )
		{
			using ( Line line=Bench.Line( Bench.Uni24 ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_Universal_Class d=Bench.Universal( port );
				Module m=line.Modules[3];
				// Zeroing the module's MODEL register means the later check sees only what
				// ModelWrite wrote. The device object still holds 0x4002400 from CreateDevice.
				m.SetUInt32( Module.MODEL, 0 );
				// ReFreshIdentifyTab shows the model as its bytes, low byte first; TEXTWrBtn_Click writes the boxes back
				byte[] bytes=BitConverter.GetBytes( d.Model );
				string model="";
				fixed ( byte* b=&bytes[0] )
					port.HexToStr( b, ref model, 4 );
				// BitConverter.GetBytes gives 0x4002400 in little-endian order on the usual
				// platforms: bytes 00 24 00 04. That is why the text reads "00240004".
				Assert.Equal( "00240004", model );
				Assert.Equal( "", d.TEXTWrite( "Cabinet 12" )+d.VERWrite( "05010000" )+d.ModelWrite( model ) );
				Assert.Equal( "Cabinet 12      ", Bench.Text( m ) );
				// "05010000" read as bytes low first is 05 01 00 00. That gives the 32-bit value
				// 0x00000105, which SetUInt32 stores high word first in VER.
				Assert.Equal( 0x105u, m.GetUInt32( Module.VER ) );
				Assert.Equal( 0x4002400u, m.GetUInt32( Module.MODEL ) );
			}
		}

		[Fact]
		public void CommandsOfTheEL4019( )
		{
			using ( Line line=Bench.Line( Bench.EL4019 ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_4019_Class d=new Dev_4019_Class( port, Constants.cEL4019, 1 );
				Module m=line.Modules[1];
				// each command reads busy (1) until it is given again and done
				foreach ( int r in m.Commands.Where( r => r!=Module.BLINK ) )
					m.Regs[r]=1;
				Assert.Equal( "Модуль мигает.", d.GoBLINK( ) );
				// BLINK still reads 1 here because Step clears it only 300 ms after the write.
				// GoBLINK is expected to return before that.
				Assert.Equal( 1, m.Regs[Module.BLINK] );
				Assert.Equal( "Синхронные данные защелкнуты.", d.GoLATCH( ) );
				Assert.Equal( "Устройство перезапущено.", d.GoRESET( ) );
				Assert.Equal( "Заводские установки записаны.", d.GoDEFAULT_SET( ) );
				Assert.Equal( "Параметры инициализированы.", d.GoINIT_ALL( ) );
				// Register 1800 lies in clb=1792-1913. Parse took ClbBackup when the module was
				// built, while 1800 was still 0. Writing 7 therefore makes CopiesMatch false, so
				// VERIFY_CLB reads 0.
				m.Regs[1800]=7;
				Assert.Equal( "Коэффициенты не совпадают.", d.GoVERIFY_CLB( ) );
				Assert.Equal( "Резервная копия калибровочных коэффициентов создана успешно.", d.GoSAVE_CLB( ) );
				Assert.Equal( "Коэффициенты совпадают.", d.GoVERIFY_CLB( ) );
				m.Regs[1800]=9;
				Assert.Equal( "Калибровочные коэффициенты восстановлены.", d.GoRESTORE_CLB( ) );
				Assert.Equal( 7, m.Regs[1800] );
				Assert.Equal( "Калибровка смещения проведена", d.GoClbOffset( 1 ) );
				Assert.Equal( "Калибровка диапазона проведена", d.GoClbSpan( 1 ) );
				Assert.Equal( "Калибровка R опоры компенсаторов проведена", d.GoClbRComp( ) );
				// the buttons in the channel grid
				Assert.Equal( new[] { Constants.OkCaption }, Bench.Boxes( ( ) => Bench.Click( d.GoSelfCalibADCBtn ) ) );
				Assert.Equal( new[] { Constants.OkCaption }, Bench.Boxes( ( ) => Bench.Click( d.GoCompMeterBtn ) ) );
				Assert.False( port.Opened );
			}
		}

		[Fact]
		public void CommandsOfTheUniversalModule( )
		{
			using ( Line line=Bench.Line( Bench.Uni24 ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_Universal_Class d=Bench.Universal( port );
				Module m=line.Modules[3];
				// Uni24 adds register 40 to Commands through cmd=40, so the preset covers the
				// SELFCAL button as well.
				foreach ( int r in m.Commands.Where( r => r!=Module.BLINK ) )
					m.Regs[r]=1;
				Assert.Equal( "Модуль мигает.", d.GoBLINK( ) );
				Assert.Equal( 1, m.Regs[Module.BLINK] );
				Assert.Equal( "Синхронные данные защелкнуты.", d.GoLATCH( ) );
				Assert.Equal( "Устройство перезапущено.", d.GoRESET( ) );
				Assert.Equal( "Заводские установки записаны.", d.GoDEFAULT_SET( ) );
				Assert.Equal( "Параметры инициализированы.", d.GoINIT_ALL( ) );
				// Register 100 is inside Uni24's clb=100-103. The same save, verify and restore
				// sequence as for the EL-4019 applies to it.
				m.Regs[100]=7;
				Assert.Equal( "Коэффициенты не совпадают.", d.GoVERIFY_CLB( ) );
				Assert.Equal( "Резервная копия калибровочных коэффициентов создана успешно.", d.GoSAVE_CLB( ) );
				Assert.Equal( "Коэффициенты совпадают.", d.GoVERIFY_CLB( ) );
				m.Regs[100]=9;
				Assert.Equal( "Калибровочные коэффициенты восстановлены.", d.GoRESTORE_CLB( ) );
				Assert.Equal( 7, m.Regs[100] );
				// the description's button SELFCAL (register 40, waits, then rereads STAT and redraws the tab)
				m.Regs[8]=0x55;
				MainForm.MForm=new MainForm( );
				try
				{
					Assert.Equal( new[] { Constants.OkCaption }, Bench.Boxes( ( ) => Bench.Click( d.Par( "SELFCAL" ).GoGoBtn ) ) );
				}
				finally
				{
					MainForm.MForm.Dispose( );
					MainForm.MForm=null;
				}
				// SELFCAL reads 0 because Step zeroed register 40 after CommandDelay. The program
				// must have reread it after waiting.
				Assert.Equal( 0, d.Par( "SELFCAL" ).UshortVal );
				Assert.Equal( 0x55, d.Par( "STAT" ).UshortVal );
				Assert.False( port.Opened );
			}
		}

		[Fact]
		public void EL4019ChannelsAreRead( )
		{
			// Every float here (8.5, -2.25, 0.125 and so on) is exact in single precision.
			// SetFloat and the device's decoding therefore round-trip them bit for bit, and exact
			// equality holds.
			using ( Line line=Bench.Line( Bench.EL4019+",reg=220:0xA5,reg=2:1234,reg=204:15,float=1294:8.5,float=1330:-2.25,float=1296:0.5,"
				+"float=1542:21.5,reg=1550:1,float=1565:0.125,float=1583:-1,reg=1536:5,float=1792:100.5,reg=1601:16,float=1599:3" ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_4019_Class d=new Dev_4019_Class( port, Constants.cEL4019, 1 );
				Assert.True( port.OpenPort( ) );
				// Every public method declared on Dev_4019_Class whose name ends in "Read" is
				// invoked with no arguments and must return "". A Read method that takes
				// parameters would make Invoke throw.
				foreach ( var read in typeof( Dev_4019_Class ).GetMethods( ).Where( f => f.Name.EndsWith( "Read" ) && f.DeclaringType==typeof( Dev_4019_Class ) ) )
					Assert.Equal( "", read.Invoke( d, null ) );
				port.Close( );
				Assert.Equal( 0xA5, d.ENCN );
				Assert.Equal( 1234, d.ValueNorm3 );
				// Register 204 holds 15. The test expects channel 5's sensor type to name that
				// code "ТХА (K)".
				Assert.Equal( "ТХА (K)", d.IdToSensTypeName( d.SensType5 ) );
				Assert.Equal( new[] { 8.5f, -2.25f, 0.5f, 21.5f, 0.125f, -1f, 100.5f, 3f },
					new[] { d.Value8, d.LatchValue2, d.ValueAttr1, d.TempComp2, d.TCompOffset6, d.Offset7, d.RRefComp, d.OffsetRComp2 } );
				Assert.Equal( "да", d.IdToUseExtName( d.UseExtTcomp4 ) );
				Assert.Equal( "50Гц", d.IdToFADCName( d.FADC ) );
				Assert.Equal( 16, d.NambAverage );
				// selecting the module shows the count on its channels tab; a count set there goes to the module
				Bench.Select( "ReFresh4019", d, field =>
				{
					NumericUpDown box=( NumericUpDown )field( "NambAverage" );
					Assert.Equal( 16, box.Value );
					// No wait follows this line. Setting the box is expected to write register
					// 1601 before the setter returns.
					box.Value=20;
					Assert.Equal( 20, line.Modules[1].Regs[1601] );
				} );
			}
		}

		[Fact]
		public void EL4019ChannelIsWritten( )
		{
			using ( Line line=Bench.Line( Bench.EL4019 ) )
			{
				Dev_4019_Class d=new Dev_4019_Class( new SerialPortClass( "COM7" ), Constants.cEL4019, 1 );
				Module m=line.Modules[1];
				// channel 3 as TreePnl_AfterEdit writes it
				Assert.Equal( "", d.SensType3Write( "ТЖК (J)" )+d.UseExtTcomp3Write( "да" )+d.TCompOffset3Write( 0.75f )+d.Offset3Write( -4.5f ) );
				// Registers 201..203 bracket channel 3's sensor-type register 202. The zeros on
				// both sides show that only channel 3 was written with code 0x0E.
				Assert.Equal( new ushort[] { 0, 0x0E, 0 }, m.Regs.Skip( 201 ).Take( 3 ) );
				Assert.Equal( new ushort[] { 0, 1, 0 }, m.Regs.Skip( 1548 ).Take( 3 ) );
				// The floats sit two registers apart. Channel 3's TCompOffset is at 1559 and its
				// Offset at 1575; the neighbours stay 0.
				Assert.Equal( new[] { 0f, 0.75f, 0f, 0f, -4.5f, 0f }, new[] { 1557, 1559, 1561, 1573, 1575, 1577 }.Select( m.GetFloat ) );
				Assert.Equal( 0x0E, d.SensType3 );
				Assert.Equal( -4.5f, d.Offset3 );
			}
		}

		[Fact]
		public void EL4019PollFeedsTheSeries( )
		{
			using ( Line line=Bench.Line( Bench.EL4019 ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_4019_Class d=new Dev_4019_Class( port, Constants.cEL4019, 1 );
				for ( int ch=0 ; ch<8 ; ch++ )
					line.Modules[1].SetFloat( 1280+2*ch, ch+0.5f );
				d.GraphPointCount=3;
				d.ExPeriod=100;
				d.StopEx=false;
				ManualResetEvent finished=new ManualResetEvent( false );
				Assert.True( d.StartExchange( dev => finished.Set( ) ) );
				// A second StartExchange while the first poll is running must be refused.
				Assert.False( d.StartExchange( dev => { } ) );
				Bench.Until( ( ) => d.Serie8.X.Length==3 );
				// Further poll cycles at ExPeriod 100 run during this pause. Each series must
				// still hold only GraphPointCount (3) points afterwards.
				Thread.Sleep( 300 );
				d.StopEx=true;
				Assert.True( finished.WaitOne( 5000 ) );
				Bench.Until( ( ) => d.ExchangeThread==null );
				Assert.False( port.Opened );
				Assert.Empty( d.LastErrMsg );
				var series=new[] { d.Serie1, d.Serie2, d.Serie3, d.Serie4, d.Serie5, d.Serie6, d.Serie7, d.Serie8 };
				for ( int ch=0 ; ch<8 ; ch++ )
				{
					Assert.Equal( Enumerable.Repeat( ( object )( ch+0.5f ), 3 ), Bench.Values( series[ch].Y ) );
					DateTime[] x=Bench.Values( series[ch].X ).Cast<DateTime>( ).ToArray( );
					// Strictly rising X times show that the three points came from three separate
					// poll cycles.
					Assert.True( x[0]<x[1] && x[1]<x[2] );
				}
				Assert.Equal( 7.5f, d.Value8 );
			}
		}

		[Fact]
		public void UniversalModuleIsRead( )
		{
			using ( Line line=Bench.Line( Bench.Uni24+",float=0:1.25,float=2:2.5,float=4:-3,float=6:4,reg=8:0x11,reg=9:0xFF,reg=10:3,reg=11:1,"
				+"reg=12:2,reg=13:250,float=100:-0.5,reg=110:1,reg=111:42" ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_Universal_Class d=Bench.Universal( port );
				// ReadChannalsTab
				Assert.True( port.OpenPort( ) );
				foreach ( Parameter_Class p in d.ParametersList )
					Assert.Equal( "", p.ReadParam( ) );
				port.Close( );
				// SLOPE reads 1 from Uni24's own float=102:1. The other values come from this
				// test's additional items.
				Assert.Equal( new[] { 1.25f, 2.5f, -3f, 4f, -0.5f, 1f }, new[] { "AIN1", "AIN2", "AIN3", "AIN4", "OFFS", "SLOPE" }.Select( n => d.Par( n ).FloatVal ) );
				Assert.Equal( new[] { 0x11, 0xFF, 250, 42 }, new[] { "STAT", "ALMASK", "PERIOD", "OTKNUM" }.Select( n => ( int )d.Par( n ).UshortVal ) );
				// RANGE is register 12, holding 2. The description is expected to name that choice
				// "0..20 мА".
				Assert.Equal( "0..20 мА", d.Par( "RANGE" ).GetCurrListString( ) );
				Assert.Equal( new[] { true, false, true, true }, new[] { "FILT", "CH1ON", "CH2ON", "OTK" }.Select( n => d.Par( n ).BoolVal ) );
			}
		}

		[Fact]
		public void UniversalParameterIsWritten( )
		{
			using ( Line line=Bench.Line( Bench.Uni24+",reg=11:1" ) )
			{
				Dev_Universal_Class d=Bench.Universal( new SerialPortClass( "COM7" ) );
				Module m=line.Modules[3];
				// TreeXXPnl_AfterEdit writes the edited cell
				Assert.Equal( "", d.Par( "PERIOD" ).WriteParam( 500 ) );
				Assert.Equal( "", d.Par( "FILT" ).WriteParam( false ) );
				// Register 11 starts at 1 (reg=11:1), and writing FILT false is expected to store
				// 0 there. PERIOD 500 is expected at register 13.
				Assert.Equal( new ushort[] { 0, 500 }, new[] { m.Regs[11], m.Regs[13] } );
				// a write the module does not answer keeps the value shown before
				d.Address=9;
				Assert.Equal( "PERIOD - Нет ответа от прибора.", d.Par( "PERIOD" ).WriteParam( 600 ) );
				Assert.Equal( 500, d.Par( "PERIOD" ).UshortVal );
			}
		}

		[Fact]
		public void UniversalModuleIsWrittenAll( )
		{
			using ( Line line=Bench.Line( Bench.Uni24+",reg=12:2" ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_Universal_Class d=Bench.Universal( port );
				d.Par( "PERIOD" ).UshortVal=300;
				d.Par( "RANGE" ).UshortVal=4;
				d.Par( "ALMASK" ).UshortVal=0x0F0F;
				d.Par( "OTKNUM" ).UshortVal=7;
				d.Par( "STAT" ).UshortVal=99;
				d.Par( "SELFCAL" ).UshortVal=5;
				d.Par( "CH2ON" ).BoolVal=false;
				d.Par( "OFFS" ).FloatVal=0.25f;
				d.Par( "SLOPE" ).FloatVal=1.5f;
				d.Par( "AIN1" ).FloatVal=6f;
				// WriteChannalsTab
				Assert.True( port.OpenPort( ) );
				Assert.Equal( "", d.InvalidateParameters( ) );
				port.Close( );
				Module m=line.Modules[3];
				// read-only STAT and AIN1 and the button SELFCAL are not written; FILT, CH1ON and OTK are true from the start
				Assert.Equal( new ushort[] { 0, 0x0F0F, 4, 1, 1, 300 }, m.Regs.Skip( 8 ).Take( 6 ) );
				Assert.Equal( new ushort[] { 0, 1, 7 }, new[] { m.Regs[40], m.Regs[110], m.Regs[111] } );
				// AIN1 at register 0 stays 0 although 6 was set. Only OFFS at 100 and SLOPE at 102
				// are written.
				Assert.Equal( new[] { 0f, 0.25f, 1.5f }, new[] { 0, 100, 102 }.Select( m.GetFloat ) );
			}
		}

		[Fact]
		public void UniversalPollReadsTheExchangeableCells( )
		{
			using ( Line line=Bench.Line( Bench.Uni24+",float=6:4,reg=8:5,reg=10:2" ) )
			{
				SerialPortClass port=new SerialPortClass( "COM7" );
				Dev_Universal_Class d=Bench.Universal( port );
				Module m=line.Modules[3];
				d.ExPeriod=100;
				d.StopEx=false;
				ManualResetEvent finished=new ManualResetEvent( false );
				Assert.True( d.StartExchange( dev => finished.Set( ) ) );
				Bench.Until( ( ) => d.Par( "AIN4" ).FloatVal==4f && d.Par( "STAT" ).UshortVal==5 );
				// the switch '>' at the head of STAT's row turned off
				d.ParamGrid[2, 0].BoolVal=false;
				// The pause gives the poll time to run with STAT's switch off before register 8
				// changes.
				Thread.Sleep( 300 );
				m.Regs[8]=6;
				m.SetFloat( 0, 1.5f );
				Bench.Until( ( ) => d.Par( "AIN1" ).FloatVal==1.5f );
				Thread.Sleep( 300 );
				d.StopEx=true;
				Assert.True( finished.WaitOne( 5000 ) );
				Bench.Until( ( ) => d.ExchangeThread==null );
				Assert.Equal( 5, d.Par( "STAT" ).UshortVal );
				// RANGE is in the grid without '$' or '&'
				Assert.Equal( 0, d.Par( "RANGE" ).UshortVal );
				// only the charted ('&') parameters feed their series
				Assert.True( d.Par( "AIN1" ).Serie.X.Length>0&&d.Par( "STAT" ).Serie.X.Length==0 );
				Assert.Empty( d.LastErrMsg );
				Assert.False( port.Opened );
			}
		}

		[Fact]
		public void ProjectFileIsSavedAndLoaded( )
		{
			// No Line is opened here. Saving and loading a project must work without the port.
			Dev_Universal_Class d=Bench.Universal( new SerialPortClass( "COM7" ) );
			string file=Path.Combine( Constants.ApplicationDIR, "saved.prj" );
			d.Par( "PERIOD" ).UshortVal=300;
			d.Par( "OFFS" ).FloatVal=-0.25f;
			d.Par( "FILT" ).BoolVal=false;
			Assert.True( d.SaveToFile( file ) );
			// The first two lines of the saved file are a fixed heading and the module type, 24.
			Assert.Equal( new[] { "Zalvorio modbus_config project file", "24" }, File.ReadLines( file ).Take( 2 ) );
			d.Par( "PERIOD" ).UshortVal=1;
			d.Par( "OFFS" ).FloatVal=1;
			d.Par( "FILT" ).BoolVal=true;
			// The three values were changed after saving, so loading must bring back 300, -0.25
			// and false.
			Assert.True( d.LoadFile( file ) );
			Assert.Equal( 300, d.Par( "PERIOD" ).UshortVal );
			Assert.Equal( -0.25f, d.Par( "OFFS" ).FloatVal );
			Assert.False( d.Par( "FILT" ).BoolVal );
		}

		[Fact]
		public void ExchangeLogKeepsTheLastLines( )
		{
			string file=Path.Combine( Constants.ApplicationDIR, "exchange-test.log" );
			// Deleting the file first means the line count at 1084 covers this run only.
			File.Delete( file );
			// the log settings window, accepted with OK
			using ( LogForm form=new LogForm( ) )
			{
				Func<string, object> field=n => typeof( LogForm ).GetField( n, Bench.Own ).GetValue( form );
				( ( Label )field( "FilenameLbl" ) ).Text=file;
				( ( CheckBox )field( "SaveChk" ) ).Checked=true;
				( ( NumericUpDown )field( "LOGLength" ) ).Value=10;
				typeof( LogForm ).GetMethod( "OKbtn_Click", Bench.Own )
					.Invoke( form, new object[] { null, EventArgs.Empty } );
			}
			try
			{
				using ( Line line=Bench.Line( Bench.EL4019+",reg=220:0xA5" ) )
				{
					Dev_4019_Class d=new Dev_4019_Class( new SerialPortClass( "COM7" ), Constants.cEL4019, 1 );
					// Six reads give six requests and six replies, 12 lines in all. With LOGLength
					// 10 the file is expected to keep only the last 10.
					for ( int i=0 ; i<6 ; i++ )
						Assert.Equal( "", d.ENCNRead( ) );
				}
				string[] lines=File.ReadAllLines( file );
				Assert.Equal( 10, lines.Length );
				Func<byte[], string> hex=f => BitConverter.ToString( f ).Replace( "-", " " );
				// The request is address 1, function 0x04, start 220, count 1, with its CRC. It is
				// the same 8-byte frame Line cuts for 0x04.
				Assert.EndsWith( " COM7 >> "+hex( Peer.Frame( 1, 4, 0, 220, 0, 1 ) ), lines[8] );
				// The reply is built the way Line.Reply builds it: byte count 2, value 0x00A5 high
				// byte first, then the CRC.
				Assert.EndsWith( " COM7 << "+hex( Peer.Frame( 1, 4, 2, 0, 0xA5 ) ), lines[9] );
				Assert.StartsWith( DateTime.Now.ToString( "dd.MM.yy" ), lines[9] );
			}
			finally
			{
				// Logging is a static setting, so it is switched off even when an assertion fails.
				// That keeps later tests from logging into this file.
				Constants.EnableLOG=false;
			}
		}
	}
}
