#!/usr/bin/env bash
# Installs what is needed, builds Pelranex with its stand-ins and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
bash scripts/install.sh
dotnet build Pelranex.Tests/Pelranex.Tests.csproj -c Release -v q -nologo
bash scripts/stubs.sh
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# The tests keep their settings and save folder in a home of their own, and see the camera stand-in.
home=$(mktemp -d)
set +e
HOME=$home xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PWD/stubs/bin/libpelranexcamera.so $PWD/stubs/bin/libgdiplusdeepbind.so" \
  PELRANEX_CAMERA_PICTURE="$PWD/stubs/camera/sample.ppm" PELRANEX_CAMERA_UNPLUG="$home/unplugged" mono "$runner" Pelranex.Tests/bin/Release/net48/Pelranex.Tests.dll -noshadow -parallel none -xml "$home/results.xml" | tee "$home/out.txt"
status=${PIPESTATUS[0]}
set -e
# The runner's summary, as the plain "N passed, N failed" line.
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$home/out.txt" | tail -n 1 |
  tr -dc '0-9 \n' | awk '{ print "Tests: " $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
rm -rf "$home"
exit "$status"
