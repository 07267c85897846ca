#!/usr/bin/env bash
# Builds everything and runs the tests with xunit.runner.console under mono in Xvfb, the stand-in
# board on a virtual serial line. The last line reads "N passed, N failed".
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/dalrimex.slnx" -nologo -v q || exit 1
out="$root/tests/bin/Debug/net48"
# The runner goes beside the tests, so that Application.StartupPath is where the data files are.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$out/"
. "$root/stubs/line.sh"
start_line || exit 1
trap stop_line EXIT
export MONO_IOMAP=all DALRIMEX_PORT="$BOARD_PORT" DALRIMEX_SERIAL="$BOARD_SERIAL"
cd "$out" && timeout 1200 xvfb-run -a -s "-screen 0 1600x1000x24" \
    env LD_PRELOAD="$LINE_DIR/ptyshim.so" mono xunit.console.exe dalrimex.Tests.dll -parallel none 2>&1 | tee "$LINE_DIR/log"
read -r total errors failed skipped < <(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$LINE_DIR/log")
if [ -z "${total:-}" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed"
[ "$failed" = 0 ] && [ "$errors" = 0 ]
