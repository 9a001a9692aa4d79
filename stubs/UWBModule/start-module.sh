#!/usr/bin/env bash
# Starts the UWB module stand-in (Program.cs beside this file) on a pseudo-terminal that socat links
# as the serial port $UWB_PORT (default /dev/ttyUSB0), unless that port is there already. It keeps
# running across connects; it needs write access to /dev for the link.
port="${UWB_PORT:-/dev/ttyUSB0}"
exe="$(cd "$(dirname "$0")" && pwd)/bin/Debug/net48/UWBModule.exe"
[ -e "$port" ] && exit 0
rm -f "$port"
setsid socat "PTY,link=$port,raw,echo=0" EXEC:"mono $exe" </dev/null >/dev/null 2>&1 &
for _ in $(seq 100); do
    [ -e "$port" ] && exit 0
    sleep 0.1
done
echo "The UWB module stand-in did not come up on $port." >&2
exit 1
