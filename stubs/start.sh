#!/usr/bin/env bash
# Stand-in start: runs the program against the simulated controller on a socat pty pair, with the
# modem-line shim preloaded (there is no real controller here).
# Usage: bash stubs/start.sh [single]   ("single": the single-box layout). Needs an X display.
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
gcc -shared -fPIC -o stubs/modem_shim.so stubs/modem_shim.c -ldl
mcs -nologo -out:stubs/controller_sim.exe stubs/controller_sim.cs
dotnet build src -nologo -v q
dir=$(mktemp -d)
socat pty,raw,echo=0,link="$dir/app" pty,raw,echo=0,link="$dir/controller" &
pids=$!
trap 'kill $pids 2>/dev/null; rm -rf "$dir"' EXIT
while [ ! -e "$dir/app" ] || [ ! -e "$dir/controller" ]; do sleep 0.1; done
mono stubs/controller_sim.exe "$dir/controller" "${1:-}" &
pids="$pids $!"
echo "Port to type into the main window: $dir/app"
LD_PRELOAD="$top/stubs/modem_shim.so" mono src/bin/Debug/net48/ControlPanel.exe
