#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (Windows Forms needs a display:
# set DISPLAY, or run this under xvfb-run -a).
set -e
cd "$(dirname "$0")"
dotnet build tests/IxmeLia.Tests.csproj
export MONO_IOMAP=all
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/IxmeLia.Tests.dll -parallel none -noappdomain
