#!/usr/bin/env bash
# Stands in for the scale indicator on a serial port: a socat pty pair (the program opens $SCALE_PORT, the
# frame writer yibiao.py writes to the other end) and ptyshim.so, which the program needs in LD_PRELOAD so
# that Mono's SerialPort opens a pty. Starts in the background and returns; a second call finds it running.
#   SCALE_PORT   port name to set in 通讯设置 (default /tmp/ttyS_prog)
#   SCALE_WEIGHT file with the weight the indicator sends (default /tmp/scale_weight; edit it to change the weight)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${SCALE_PORT:-/tmp/ttyS_prog}"
end="${port}_scale"
weight="${SCALE_WEIGHT:-/tmp/scale_weight}"
shim="$here/../../bin/ptyshim.so"
mkdir -p "$(dirname "$shim")"
[ "$shim" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -O2 -o "$shim" "$here/ptyshim.c" -ldl
[ -f "$weight" ] || echo 0 > "$weight"
pids="${end}.pids"
if [ -f "$pids" ] && kill -0 $(cat "$pids") 2>/dev/null; then
  exit 0
fi
socat pty,raw,echo=0,link="$end" pty,raw,echo=0,link="$port" </dev/null >/dev/null 2>&1 &
socat_pid=$!
for _ in $(seq 50); do [ -e "$end" ] && [ -e "$port" ] && break; sleep 0.1; done
python3 "$here/yibiao.py" "$end" "$weight" </dev/null >/dev/null 2>&1 &
echo "$socat_pid $!" > "$pids"
echo "scale stand-in: port $port, weight file $weight, LD_PRELOAD=$(cd "$(dirname "$shim")" && pwd)/ptyshim.so"
