#!/bin/bash
# Starts the stand-in for the CE33 alarm panel, which does not exist on this machine, and its
# RS-232 bridge:   stubs/start-panel.sh [PORT] [PIN] [VERSION]      (defaults: 4533 1234 1.10)
#
# The stand-in (stubs/PanelStandIn, built here if needed) listens on 127.0.0.1:PORT and reads the
# operator's lines (codes to learn, sensor test trips) from this script's standard input.
# The bridge is socat: a pty linked as $CE33_SERIAL_LINK (default /dev/ttyUSB0) that connects to
# 127.0.0.1:PORT only once the program opens the serial port (waitslave), and ends when the program
# closes it; a loop starts it again, so the link comes back for the next connect and the
# stand-in's single connection stays free for Bluetooth (TCP) in between.
# Needs: socat, mono (mono-complete), gcc, and the .NET SDK for the build. Stops on Ctrl+C or SIGTERM.
set -e
cd "$(dirname "$0")/.."

PORT=${1:-4533}
PIN=${2:-1234}
VERSION=${3:-1.10}
LINK=${CE33_SERIAL_LINK:-/dev/ttyUSB0}
EXE=stubs/PanelStandIn/bin/Debug/net48/PanelStandIn.exe

if [ ! -f "$EXE" ] || [ -n "$(find stubs/PanelStandIn -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$EXE")" ]; then
    dotnet build stubs/PanelStandIn -c Debug -v q -nologo > /dev/null
fi

# A pty has no modem lines, which Mono's SerialPort.Open sets: the program runs on the bridge with
# their stand-in preloaded (stubs/serial/ptyshim.c).
SHIM=stubs/serial/bin/libptyshim.so
if [ ! -f "$SHIM" ]; then
    mkdir -p stubs/serial/bin
    gcc -shared -fPIC -o "$SHIM" stubs/serial/ptyshim.c -ldl
fi

# The bridge loop. On TERM it ends the socat it is waiting for, then itself.
(
    SOCAT=
    trap 'if [ -n "$SOCAT" ]; then kill "$SOCAT" 2>/dev/null; fi; exit 0' TERM
    while true; do
        socat pty,link="$LINK",raw,echo=0,waitslave tcp:127.0.0.1:"$PORT" &
        SOCAT=$!
        wait "$SOCAT" || true
        sleep 0.2
    done
) &
BRIDGE=$!

# With standard input closed, mono's first open file would take its place: read /dev/null instead.
{ : 3<&0; } 2>/dev/null || exec < /dev/null

# The stand-in runs in the background only so that a signal to this script reaches it at once;
# it still reads this script's standard input.
mono "$EXE" "$PORT" "$PIN" "$VERSION" <&0 &
PANEL=$!
trap 'kill "$BRIDGE" 2>/dev/null || true' EXIT
trap 'kill "$PANEL" 2>/dev/null || true' INT TERM

echo "Bluetooth setting:  export CE33_BLUETOOTH=\"CE33=127.0.0.1:$PORT\""
echo "Serial port:        $LINK   (start the program as: LD_PRELOAD=$PWD/$SHIM mono src/bin/Debug/net48/CECommunicator.exe)"
RC=0
wait "$PANEL" || RC=$?
# A trapped signal ends the first wait early: wait again for the stand-in to finish.
if kill -0 "$PANEL" 2>/dev/null; then
    wait "$PANEL" || RC=$?
fi
exit "$RC"
