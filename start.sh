#!/usr/bin/env bash
# Builds the program if needed and starts it (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
exe=src/bin/Release/net48/RondeSuisse.exe
dotnet build src -c Release -v q -clp:NoSummary
export LANG=fr_FR.UTF-8 MONO_IOMAP=all
cd "$(dirname "$exe")"
if [ -n "${DISPLAY:-}" ]; then mono RondeSuisse.exe; else xvfb-run -a -s "-screen 0 1280x1024x24" mono RondeSuisse.exe; fi
