#!/usr/bin/env bash
# Builds Pelranex if needed and starts it on the display in $DISPLAY
# (without one: xvfb-run -a -s "-screen 0 1280x1024x24" ./start.sh).
set -euo pipefail
cd "$(dirname "$0")"
bash scripts/install.sh
dotnet build 001_Pelranex/Pelranex.csproj -c Release -v q -nologo
cd 001_Pelranex/bin/Release/net48
exec mono Pelranex.exe
