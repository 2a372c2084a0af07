#!/bin/bash
# Installs what is missing, builds the program and its tests, and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
bash install.sh
dotnet build tests/tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
# HOME of their own keeps the window position the tests store (Mono's registry) out of ~/.mono.
export MONO_IOMAP=all LANG=C.UTF-8 HOME="$(mktemp -d)"
xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/tests.dll "$@"
