#!/usr/bin/env bash
# ./run.sh test   builds the program, the stand-ins and the tests, and runs the tests under Mono.
# ./run.sh start  builds, starts the device stand-in on COM1 (EL-4019 at 1, EL-4060 at 2, the universal
#                 module of type 24 at 3) and the program in its own directory; the stand-in ends with it.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
# The program was made for Russian Windows: its dates and numbers are read in that culture.
export LANG=ru_RU.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
gcc -shared -fPIC -O2 -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
case "${1:-}" in
test)
	LD_PRELOAD=$root/stubs/ptyshim/ptyshim.so MONO_IOMAP=all xvfb-run -a dotnet test tests/MODBUS_config.Tests
	;;
start)
	dotnet build -v q src/MODBUS_config.csproj
	dotnet build -v q stubs/DeviceStandIn/DeviceStandIn.csproj
	out=$root/src/bin/Debug/net48
	mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe "$out/COM1" \
		addr=1,model=0x4000109,sn=1001,clb=1792-1913,reg=1601:10 \
		addr=2,model=0x4000600,sn=1002 \
		addr=3,model=0x4002400,type=24,sn=1003,cmd=40,clb=100-103,float=102:1 &
	dev=$!
	trap 'kill $dev 2>/dev/null; wait $dev 2>/dev/null || true' EXIT
	while [ ! -e "$out/COM1" ]; do sleep 0.2; done
	cd "$out"
	export LD_PRELOAD=$root/stubs/ptyshim/ptyshim.so MONO_IOMAP=all
	if [ -n "${DISPLAY:-}" ]; then mono MODBUS_config.exe; else xvfb-run -a mono MODBUS_config.exe; fi
	;;
*)
	echo "usage: $0 test|start" >&2; exit 2
	;;
esac
