#!/usr/bin/env bash
# Builds everything and runs the tests under Mono. The tests open the program's window: they need a
# display (DISPLAY), such as Xvfb's.
set -e
cd "$(dirname "$0")"
dotnet build UWBTestSolution.sln -nologo
MONO_IOMAP=all dotnet test UWBTestSolution.sln --no-build
