#!/usr/bin/env bash
# Stand-in for the serial device (there is none on these machines): socat makes a pty linked
# at $DEVICE_PORT (default /dev/ttyS9, so SerialPort.GetPortNames lists it; root can write /dev),
# and its other end answers each command it receives as ReadPort expects a device to: the frame
# head byte 0x55 at once, then about 0.2 s later the bytes it received (an echo).
# Runs the given command with ptyfix.so preloaded (built here if needed), then stops the device.
# Usage: stubs/device.sh COMMAND [ARGS...]
here=$(cd "$(dirname "$0")" && pwd)
if [ "${1-}" = --answer ]; then
    reply=$(mktemp)
    while dd bs=4096 count=1 of="$reply" status=none && [ -s "$reply" ]; do
        printf '\x55'
        sleep 0.2
        cat "$reply"
    done
    rm -f "$reply"
    exit 0
fi
port=${DEVICE_PORT:-/dev/ttyS9}
[ "$here/ptyfix.so" -nt "$here/ptyfix.c" ] || gcc -shared -fPIC -o "$here/ptyfix.so" "$here/ptyfix.c" -ldl || exit 1
socat PTY,link="$port",rawer EXEC:"$here/device.sh --answer" &
device=$!
for _ in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done
LD_PRELOAD="$here/ptyfix.so" "$@"
rc=$?
kill "$device"
wait "$device" 2>/dev/null
exit $rc
