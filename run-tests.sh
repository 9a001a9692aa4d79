#!/usr/bin/env bash
# Builds everything, starts a fresh UWB module stand-in, and runs the tests under Mono, with the
# modem-line stand-in preloaded as the start does. The tests open the program's
# window: they need a display (DISPLAY), such as Xvfb's.
set -e
cd "$(dirname "$0")"
dotnet build UWBTestSolution.sln -nologo
# A fresh module stand-in, with no replies left in its port from an earlier run.
pkill -f "socat PTY,link=${UWB_PORT:-/dev/ttyUSB0}," && sleep 0.5
stubs/UWBModule/start-module.sh
MONO_IOMAP=all LD_PRELOAD="$PWD/src/UWBTestSolution/bin/Debug/net48/libptymodem.so" dotnet test UWBTestSolution.sln --no-build
