// What the tests share: the line to the device stand-in, the program's directory, message boxes that close
// themselves, and a peer on a pseudo-terminal that answers with crafted frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

// Every test shares the port name, the program's static settings and the current directory.
[assembly: CollectionBehavior( DisableTestParallelization=true )]

namespace MODBUS_config.Tests
{
	static class Bench
	{
		public const string EL4019="addr=1,model=0x4000109,sn=1001,clb=1792-1913";
		public const string EL4060="addr=2,model=0x4000600,sn=1002";
		public const string Uni24="addr=3,model=0x4002400,type=24,sn=1003,cmd=40,clb=100-103,float=102:1";

		/// <summary>Non-public instance members, which the tests reach by name.</summary>
		public const System.Reflection.BindingFlags Own=System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance;

		static Bench( )
		{
			// The program's directory holds the description of type 24 (copied beside the program).
			Constants.ApplicationDIR=AppDomain.CurrentDomain.BaseDirectory.TrimEnd( '/' );
			Environment.CurrentDirectory=Constants.ApplicationDIR;
		}

		/// <summary>The modules on COM7 (a link in the current directory, where the program opens "COM7").</summary>
		public static Line Line( params string[] modules )
		{
			return new Line( Constants.ApplicationDIR+"/COM7", modules.Select( Module.Parse ) );
		}

		public static Dev_Universal_Class Universal( SerialPortClass port )
		{
			Dev_Universal_Class dev=Dev_Universal_Class.CreateDevice( port, 0x4002400, 24, 3 );
			Assert.Equal( "EL-4024 (AIN-4)", dev.Name );
			return dev;
		}

		public static Parameter_Class Par( this Dev_Universal_Class dev, string name )
		{
			return dev.GetParameterByName( name );
		}

		/// <summary>
		/// Selects the module in a loaded main window through its refresh (as the tree does), then checks the window;
		/// check reads the window's fields by name.
		/// </summary>
		public static void Select( string refresh, DevBaseClass dev, Action<Func<string, object>> check )
		{
			MainForm.MForm=new MainForm( );
			try
			{
				typeof( Form ).GetMethod( "OnLoad", Own ).Invoke( MainForm.MForm, new object[] { EventArgs.Empty } );
				typeof( MainForm ).GetMethod( refresh, Own ).Invoke( MainForm.MForm, new object[] { dev } );
				check( name => typeof( MainForm ).GetField( name, Own ).GetValue( MainForm.MForm ) );
			}
			finally
			{
				MainForm.MForm.Dispose( );
				MainForm.MForm=null;
			}
		}

		/// <summary>Runs a job that may show message boxes; closes each box and returns their captions.</summary>
		public static List<string> Boxes( Action job )
		{
			List<string> captions=new List<string>( );
			bool done=false;
			Thread closer=new Thread( ( ) =>
			{
				while ( !done )
				{
					Thread.Sleep( 50 );
					foreach ( Form f in Application.OpenForms.Cast<Form>( ).ToArray( ) )
						if ( f.Visible && f.GetType( ).Name=="MessageBoxForm" )
						{
							lock ( captions )
								captions.Add( f.Text );
							f.BeginInvoke( ( Action )f.Close );
							Thread.Sleep( 200 );
						}
				}
			} );
			closer.IsBackground=true;
			closer.Start( );
			try
			{
				job( );
			}
			finally
			{
				done=true;
				closer.Join( );
			}
			return captions;
		}

		/// <summary>The 16 characters of a module's TEXT registers.</summary>
		public static string Text( Module m )
		{
			return new string( m.Regs.Skip( Module.TEXT ).Take( 8 ).SelectMany( r => new[] { ( char )( r>>8 ), ( char )( r&0xFF ) } ).ToArray( ) );
		}

		/// <summary>Clicks a button the way a grid cell's editor does (the button is on no form).</summary>
		public static void Click( Button b )
		{
			typeof( Control ).GetMethod( "OnClick", Own )
				.Invoke( b, new object[] { EventArgs.Empty } );
		}

		/// <summary>Waits up to 5 s for a condition that a worker thread brings about.</summary>
		public static void Until( Func<bool> cond )
		{
			for ( int i=0 ; i<500 && !cond( ) ; i++ )
				Thread.Sleep( 10 );
			Assert.True( cond( ) );
		}

		/// <summary>The values held by a chart array (X or Y of a series).</summary>
		public static object[] Values( C1.Win.C1Chart.ChartDataArray a )
		{
			ArrayList items=( ArrayList )typeof( C1.Win.C1Chart.ChartDataArray ).GetField( "Items", Own ).GetValue( a );
			lock ( items )
				return items.ToArray( );
		}
	}

	/// <summary>
	/// A peer at COM8 that answers every request (bytes until the line is quiet) with what Reply makes of it;
	/// null sends nothing.
	/// </summary>
	sealed class Peer : IDisposable
	{
		public Func<byte[], byte[]> Reply=req => null;
		readonly int master, slave;
		readonly string link=Constants.ApplicationDIR+"/COM8";
		volatile bool stop;
		readonly Thread thread;

		[DllImport( "libc" )] static extern int posix_openpt( int flags );
		[DllImport( "libc" )] static extern int grantpt( int fd );
		[DllImport( "libc" )] static extern int unlockpt( int fd );
		[DllImport( "libc" )] static extern IntPtr ptsname( int fd );
		[DllImport( "libc" )] static extern int open( string path, int flags );
		[DllImport( "libc" )] static extern int close( int fd );
		[DllImport( "libc" )] static extern int tcgetattr( int fd, byte[] termios );
		[DllImport( "libc" )] static extern void cfmakeraw( byte[] termios );
		[DllImport( "libc" )] static extern int tcsetattr( int fd, int action, byte[] termios );
		[DllImport( "libc" )] static extern int symlink( string target, string path );
		[DllImport( "libc" )] static extern int unlink( string path );
		[DllImport( "libc" )] static extern IntPtr read( int fd, byte[] buf, IntPtr count );
		[DllImport( "libc" )] static extern IntPtr write( int fd, byte[] buf, IntPtr count );
		[DllImport( "libc" )] static extern int poll( ref PollFd fds, IntPtr nfds, int timeout );
		[StructLayout( LayoutKind.Sequential )] struct PollFd { public int fd; public short events, revents; }

		public Peer( )
		{
			master=posix_openpt( 0x102 );
			grantpt( master );
			unlockpt( master );
			string name=Marshal.PtrToStringAnsi( ptsname( master ) );
			slave=open( name, 0x102 );
			byte[] tio=new byte[256];
			tcgetattr( slave, tio );
			cfmakeraw( tio );
			tcsetattr( slave, 0, tio );
			unlink( link );
			symlink( name, link );
			thread=new Thread( Serve );
			thread.IsBackground=true;
			thread.Start( );
		}

		void Serve( )
		{
			List<byte> req=new List<byte>( );
			byte[] chunk=new byte[256];
			while ( !stop )
			{
				PollFd p=new PollFd { fd=master, events=1 };
				if ( poll( ref p, ( IntPtr )1, 20 )>0 && ( p.revents&1 )!=0 )
				{
					int n=( int )read( master, chunk, ( IntPtr )chunk.Length );
					req.AddRange( chunk.Take( Math.Max( n, 0 ) ) );
				}
				else if ( req.Count>0 )
				{
					byte[] answer=Reply( req.ToArray( ) );
					if ( answer!=null )
						write( master, answer, ( IntPtr )answer.Length );
					req.Clear( );
				}
			}
		}

		/// <summary>The frame with its CRC appended (low byte first).</summary>
		public static byte[] Frame( params byte[] body )
		{
			ushort crc=DeviceStandIn.Line.Crc( body, body.Length );
			return body.Concat( new byte[] { ( byte )crc, ( byte )( crc>>8 ) } ).ToArray( );
		}

		public void Dispose( )
		{
			stop=true;
			thread.Join( );
			unlink( link );
			close( slave );
			close( master );
		}
	}
}
