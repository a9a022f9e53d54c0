// Stands in for the MODBUS RTU modules on the serial line. Usage:
//   mono DeviceStandIn.exe LINK MODULE [MODULE ...]
// LINK is the path to link to the pseudo-terminal (e.g. COM1 in the program's directory); each MODULE is one
// argument such as addr=1,model=0x4000109,sn=1001 (the keys are listed in Module.cs). Serves until SIGTERM or
// SIGINT, then removes the link.
using System;
using System.Collections.Generic;
using Mono.Unix;
using Mono.Unix.Native;

namespace DeviceStandIn
{
	public static class Program
	{
		public static int Main( string[] args )
		{
			if ( args.Length<2 )
			{
				Console.Error.WriteLine( "usage: DeviceStandIn.exe LINK addr=N,model=N,type=N,sn=N[,...] [...]" );
				return 2;
			}
			List<Module> modules=new List<Module>( );
			for ( int i=1 ; i<args.Length ; i++ )
				modules.Add( Module.Parse( args[i] ) );
			UnixSignal[] signals=new UnixSignal[] { new UnixSignal( Signum.SIGTERM ), new UnixSignal( Signum.SIGINT ) };
			using ( Line line=new Line( args[0], modules ) )
			{
				Console.WriteLine( args[0]+" -> "+line.PtyName+", modules at "+string.Join( " ", line.Modules.Keys ) );
				Console.Out.Flush( );
				UnixSignal.WaitAny( signals );
			}
			return 0;
		}
	}
}
