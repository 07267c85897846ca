# Sourced by stubs/start.sh and tests/run.sh, with root set to the project's folder. start_line
# builds stubs/ptyshim.c, joins two pseudo-terminals with socat and starts the stand-in board
# (stubs/board) on one end; the other end, BOARD_PORT, is the program's serial port. stop_line
# ends them and removes LINE_DIR.
BOARD_SERIAL=14810001012612140001

start_line() {
    LINE_DIR=$(mktemp -d)
    gcc -shared -fPIC -o "$LINE_DIR/ptyshim.so" "$root/stubs/ptyshim.c" -ldl || return 1
    socat pty,raw,echo=0,link="$LINE_DIR/board" pty,raw,echo=0,link="$LINE_DIR/port" &
    SOCAT_PID=$!
    for _ in $(seq 50); do
        [ -e "$LINE_DIR/port" ] && [ -e "$LINE_DIR/board" ] && break
        sleep 0.1
    done
    # Held open here, so that the program may close and reopen its end without socat stopping.
    exec 7<>"$LINE_DIR/port"
    mono "$root/stubs/board/bin/Debug/net48/board.exe" "$LINE_DIR/board" "$BOARD_SERIAL" &
    BOARD_PID=$!
    BOARD_PORT="$LINE_DIR/port"
}

stop_line() {
    exec 7>&-
    kill "$BOARD_PID" "$SOCAT_PID" 2>/dev/null
    wait "$BOARD_PID" "$SOCAT_PID" 2>/dev/null
    rm -rf "$LINE_DIR"
}
