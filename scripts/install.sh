#!/usr/bin/env bash
# Installs the Debian packages that building, testing and running Pelranex need (as root or with sudo).
set -euo pipefail
packages=(mono-devel xvfb xauth libopentk1.1-cil libgtk-3-0 fonts-ipafont-gothic fonts-symbola gcc)
missing=()
for p in "${packages[@]}"; do
  dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
  sudo=""
  [ "$(id -u)" -eq 0 ] || sudo=sudo
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq "${missing[@]}" >/dev/null
fi
