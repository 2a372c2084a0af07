#!/bin/bash
# Starts the main window from the built program's folder, with the stand-ins of stubs/
# first on PATH and the sample usd.ini of stubs/ when the folder has none.
set -e
cd "$(dirname "$0")"
bash install.sh >/dev/null
stubs="$PWD/stubs"
cd src/bin/Debug/net48
[ -f usd.ini ] || cp "$stubs/usd.ini" .
mkdir -p "$(grep -m1 '^user=' usd.ini | cut -d= -f2 | tr -d '\r')"
export PATH="$stubs:$PATH" MONO_IOMAP=all LANG=C.UTF-8
exec mono smain.exe
