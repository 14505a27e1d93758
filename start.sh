#!/usr/bin/env bash
# Builds Pelranex if needed and starts it on the display in $DISPLAY (without one:
# xvfb-run -a -s "-screen 0 1280x1024x24" ./start.sh), with the camera stand-in playing
# $PELRANEX_CAMERA_PICTURE (default: stubs/camera/sample.ppm, 1280x960). While the file named by
# $PELRANEX_CAMERA_UNPLUG (default: /tmp/pelranex-unplugged) exists, the camera is unplugged.
set -euo pipefail
cd "$(dirname "$0")"
bash scripts/install.sh
dotnet build Pelranex/Pelranex.csproj -c Release -v q -nologo
bash scripts/stubs.sh
export PELRANEX_CAMERA_PICTURE=$(realpath "${PELRANEX_CAMERA_PICTURE:-stubs/camera/sample.ppm}")
export PELRANEX_CAMERA_UNPLUG=${PELRANEX_CAMERA_UNPLUG:-/tmp/pelranex-unplugged}
export LD_PRELOAD="$PWD/stubs/bin/libpelranexcamera.so $PWD/stubs/bin/libgdiplusdeepbind.so"
cd Pelranex/bin/Release/net48
exec mono Pelranex.exe
