#!/usr/bin/env bash
# Starts dalrimex on the stand-in board (stubs/board) over a virtual serial line made by socat,
# with stubs/ptyshim.c preloaded. Prints the port path to type into the port box; stops the
# stand-in and socat when the window closes.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/dalrimex.slnx" -nologo -v q >/dev/null || exit 1
. "$root/stubs/line.sh"
start_line || exit 1
trap stop_line EXIT
echo "Port: $BOARD_PORT"
MONO_IOMAP=all LD_PRELOAD="$LINE_DIR/ptyshim.so" mono "$root/src/bin/Debug/net48/dalrimex.exe"
