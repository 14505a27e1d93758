#!/usr/bin/env bash
# Builds the native stand-ins in stubs/ (see the README) into stubs/bin/.
set -euo pipefail
cd "$(dirname "$0")/../stubs"
mkdir -p bin
gcc -shared -fPIC -O2 -Wall -o bin/libpelranexcamera.so camera/camera.c -ldl -lpthread
gcc -shared -fPIC -O2 -Wall -o bin/libgdiplusdeepbind.so deepbind/deepbind.c -ldl
