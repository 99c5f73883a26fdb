#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, libgdiplus), builds the program and its tests, runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
if ! dpkg -s mono-devel xvfb xauth libgdiplus >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth libgdiplus
fi
dotnet build tests/RondeSuisse.Tests -c Release
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
cd tests/RondeSuisse.Tests/bin/Release/net48
# The runner sits beside the program, so Application.StartupPath is the folder that holds Modeles/.
cp "$packages"/xunit.runner.console/2.9.3/tools/net472/* .
# A run that hangs on a window left open fails after 20 minutes. The nursery is large enough that
# no collection falls inside a test: Outils.Ui collects between tests (see Outils.Finalise).
LANG=fr_FR.UTF-8 MONO_IOMAP=all MONO_GC_PARAMS=nursery-size=256m timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe RondeSuisse.Tests.dll "$@"
