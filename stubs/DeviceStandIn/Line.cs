// Stands in for the serial line with its modules: a pseudo-terminal whose slave is linked at a given path
// (e.g. COM1 in the program's directory) and whose master side is a MODBUS RTU slave serving the modules at their
// addresses: 0x04 reads, 0x10 writes, any other function gets exception 01, a range past register 65535 (or more
// than 125 registers) gets 02. A frame with a bad CRC or for an address no module has gets no reply.
// Frames are cut by length (0x04: 8 bytes, 0x10: 9 + byte count); a CRC error drops what is buffered; bytes of
// any other function are taken as one frame once the line has been quiet for GapMs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace DeviceStandIn
{
	public class Line : IDisposable
	{
		public readonly Dictionary<byte, Module> Modules=new Dictionary<byte, Module>( );
		public readonly string LinkPath;
		public readonly string PtyName;
		public int GapMs=50;
		int master=-1, slave=-1;
		volatile bool stop;
		readonly Thread thread;

		[DllImport( "libc", SetLastError=true )] static extern int posix_openpt( int flags );
		[DllImport( "libc", SetLastError=true )] static extern int grantpt( int fd );
		[DllImport( "libc", SetLastError=true )] static extern int unlockpt( int fd );
		[DllImport( "libc" )] static extern IntPtr ptsname( int fd );
		[DllImport( "libc", SetLastError=true )] static extern int open( string path, int flags );
		[DllImport( "libc" )] static extern int close( int fd );
		[DllImport( "libc" )] static extern int tcgetattr( int fd, byte[] termios );
		[DllImport( "libc" )] static extern void cfmakeraw( byte[] termios );
		[DllImport( "libc" )] static extern int tcsetattr( int fd, int action, byte[] termios );
		[DllImport( "libc", SetLastError=true )] static extern int symlink( string target, string path );
		[DllImport( "libc" )] static extern int unlink( string path );
		[DllImport( "libc" )] static extern IntPtr read( int fd, byte[] buf, IntPtr count );
		[DllImport( "libc" )] static extern IntPtr write( int fd, byte[] buf, IntPtr count );
		[DllImport( "libc" )] static extern int poll( ref PollFd fds, IntPtr nfds, int timeout );
		[StructLayout( LayoutKind.Sequential )] struct PollFd { public int fd; public short events, revents; }
		const int O_RDWR=2, O_NOCTTY=0x100, POLLIN=1;

		/// <summary>Makes the pty pair, links linkPath to its slave (replacing what is there) and starts serving.</summary>
		public Line( string linkPath, IEnumerable<Module> modules )
		{
			foreach ( Module m in modules )
				Modules.Add( m.Address, m );
			LinkPath=linkPath;
			master=posix_openpt( O_RDWR|O_NOCTTY );
			if ( master<0 || grantpt( master )!=0 || unlockpt( master )!=0 )
				throw new InvalidOperationException( "pty: errno "+Marshal.GetLastWin32Error( ) );
			PtyName=Marshal.PtrToStringAnsi( ptsname( master ) );
			// The slave is kept open so that the master never sees a hang-up between the program's opens.
			slave=open( PtyName, O_RDWR|O_NOCTTY );
			byte[] tio=new byte[256];
			tcgetattr( slave, tio );
			cfmakeraw( tio );
			tcsetattr( slave, 0, tio );
			unlink( linkPath );
			if ( symlink( PtyName, linkPath )!=0 )
				throw new InvalidOperationException( "symlink "+linkPath+": errno "+Marshal.GetLastWin32Error( ) );
			thread=new Thread( Serve );
			thread.IsBackground=true;
			thread.Start( );
		}

		void Serve( )
		{
			List<byte> buf=new List<byte>( );
			byte[] chunk=new byte[512];
			DateTime last=DateTime.Now;
			while ( !stop )
			{
				PollFd p=new PollFd { fd=master, events=POLLIN };
				if ( poll( ref p, ( IntPtr )1, 10 )>0 && ( p.revents&POLLIN )!=0 )
				{
					int n=( int )read( master, chunk, ( IntPtr )chunk.Length );
					for ( int i=0 ; i<n ; i++ )
						buf.Add( chunk[i] );
					last=DateTime.Now;
				}
				while ( buf.Count>=2 )
				{
					int need=buf[1]==0x04 ? 8 : buf[1]==0x10 ? ( buf.Count>=7 ? 9+buf[6] : int.MaxValue ) : -1;
					if ( need<0 || buf.Count<need )
						break;
					byte[] frame=buf.GetRange( 0, need ).ToArray( );
					if ( !CrcOk( frame ) )
					{
						buf.Clear( );
						break;
					}
					buf.RemoveRange( 0, need );
					Send( Process( frame ) );
				}
				if ( buf.Count>0 && ( DateTime.Now-last ).TotalMilliseconds>GapMs )
				{
					if ( buf.Count>=4 && CrcOk( buf.ToArray( ) ) )
						Send( Process( buf.ToArray( ) ) );
					buf.Clear( );
				}
				foreach ( Module m in Modules.Values )
					m.Step( DateTime.Now );
			}
		}

		void Send( byte[] reply )
		{
			if ( reply!=null )
				write( master, reply, ( IntPtr )reply.Length );
		}

		/// <summary>Answers one frame whose CRC is good; null when no reply is due.</summary>
		public byte[] Process( byte[] frame )
		{
			Module m;
			if ( !Modules.TryGetValue( frame[0], out m ) )
				return null;
			byte func=frame[1];
			if ( func!=0x04 && func!=0x10 )
				return Reply( frame[0], ( byte )( func|0x80 ), new byte[] { 0x01 } );
			int start=frame[2]<<8|frame[3];
			int count=frame[4]<<8|frame[5];
			if ( count>125 || start+count>65536 )
				return Reply( frame[0], ( byte )( func|0x80 ), new byte[] { 0x02 } );
			if ( func==0x04 )
			{
				ushort[] data=m.Read( start, count );
				byte[] body=new byte[1+2*count];
				body[0]=( byte )( 2*count );
				for ( int i=0 ; i<count ; i++ )
				{
					body[1+2*i]=( byte )( data[i]>>8 );
					body[2+2*i]=( byte )data[i];
				}
				return Reply( frame[0], func, body );
			}
			if ( frame[6]!=2*count )
				return null;
			ushort[] values=new ushort[count];
			for ( int i=0 ; i<count ; i++ )
				values[i]=( ushort )( frame[7+2*i]<<8|frame[8+2*i] );
			m.Write( start, values );
			return Reply( frame[0], func, new byte[] { frame[2], frame[3], frame[4], frame[5] } );
		}

		static byte[] Reply( byte addr, byte func, byte[] body )
		{
			byte[] r=new byte[body.Length+4];
			r[0]=addr;
			r[1]=func;
			body.CopyTo( r, 2 );
			ushort crc=Crc( r, r.Length-2 );
			r[r.Length-2]=( byte )crc;
			r[r.Length-1]=( byte )( crc>>8 );
			return r;
		}

		/// <summary>MODBUS CRC-16 (poly 0xA001, start 0xFFFF) of the first len bytes; sent low byte first.</summary>
		public static ushort Crc( byte[] data, int len )
		{
			ushort crc=0xFFFF;
			for ( int i=0 ; i<len ; i++ )
			{
				crc^=data[i];
				for ( int b=0 ; b<8 ; b++ )
					crc=( crc&1 )!=0 ? ( ushort )( ( crc>>1 )^0xA001 ) : ( ushort )( crc>>1 );
			}
			return crc;
		}

		static bool CrcOk( byte[] f )
		{
			ushort crc=Crc( f, f.Length-2 );
			return f[f.Length-2]==( byte )crc && f[f.Length-1]==( byte )( crc>>8 );
		}

		/// <summary>Stops serving, closes the pty and removes the link.</summary>
		public void Dispose( )
		{
			if ( stop )
				return;
			stop=true;
			thread.Join( );
			unlink( LinkPath );
			close( slave );
			close( master );
		}
	}
}
