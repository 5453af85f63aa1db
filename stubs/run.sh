#!/usr/bin/env bash
# Runs a command beside the stand-ins for the serial line and the device: a virtual serial pair
# (socat) whose program end is at $IXTEFEN_PORT (default /dev/ttyUSB0, which Mono's
# SerialPort.GetPortNames lists), the Modbus RTU device stand-in (device/device.py) on the far end,
# and ptyfix.so preloaded into the command so that Mono's SerialPort can open the pty. The
# stand-ins stop when the command ends. DEVICE_PID tells the command which process the device is,
# and DEVICE_TABLE the copy of device/registers.json that it holds (kill -HUP reads it again).
set -u
here=$(cd "$(dirname "$0")" && pwd)
port=${IXTEFEN_PORT:-/dev/ttyUSB0}
far=$(mktemp -u /tmp/ixtefen-device.XXXXXX)
table=$far.json
cp "$here/device/registers.json" "$table"

[ "$here/ptyfix.so" -nt "$here/ptyfix.c" ] || gcc -shared -fPIC -O2 -o "$here/ptyfix.so" "$here/ptyfix.c" -ldl || exit 1

socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$far" &
socat_pid=$!
for _ in $(seq 50); do [ -e "$port" ] && [ -e "$far" ] && break; sleep 0.1; done
python3 "$here/device/device.py" "$far" "$table" &
device_pid=$!
trap 'kill $device_pid $socat_pid 2>/dev/null; wait 2>/dev/null; rm -f "$table"' EXIT

DEVICE_PID=$device_pid DEVICE_TABLE=$table LD_PRELOAD="$here/ptyfix.so${LD_PRELOAD:+:$LD_PRELOAD}" "$@"
