#!/usr/bin/env bash
# Builds the program and the stand-in for the federation's servers, starts the stand-in, then the
# program (under Xvfb when there is no display); the stand-in is stopped when the program ends.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -c Release -v q -clp:NoSummary
dotnet build stubs/ServiceFederation -c Release -v q -clp:NoSummary
export LANG=fr_FR.UTF-8 MONO_IOMAP=all
mono stubs/ServiceFederation/bin/Release/net48/ServiceFederation.exe &
stub=$!
trap 'kill $stub' EXIT
cd src/bin/Release/net48
if [ -n "${DISPLAY:-}" ]; then mono RondeSuisse.exe; else xvfb-run -a -s "-screen 0 1280x1024x24" mono RondeSuisse.exe; fi
