#!/bin/bash
# Installs what is missing (Mono, Xvfb, Korean fonts) and builds the program.
set -e
cd "$(dirname "$0")"
missing=""
command -v mono >/dev/null || missing="mono-complete"
command -v xvfb-run >/dev/null || missing="$missing xvfb xauth"
[ -d /usr/share/fonts/truetype/nanum ] || missing="$missing fonts-nanum"
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi
dotnet build src/smain.csproj -nologo -v q
