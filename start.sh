#!/usr/bin/env bash
# Builds and starts the program with its stand-ins. On a machine without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build JALBELIO.csproj -nologo -v q
# printer
# CUPS with the virtual PDF printer: printed tickets land as PDF in ~/PDF (pdftoppm -png turns them into pictures)
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r 2>/dev/null | grep -q "scheduler is running" && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
# scale
bash stubs/scale/scale.sh
export LD_PRELOAD="$PWD/bin/ptyshim.so"
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/data/fonts.conf"
if [ -n "${DISPLAY:-}" ]; then
  exec mono bin/Debug/JALBELIO.exe
else
  # 版本升级 restarts the program as a new process: Xvfb stays until that one has ended too
  exec xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'mono bin/Debug/JALBELIO.exe; while pgrep -f "mono .*bin/Debug/JALBELI[O].exe" >/dev/null; do sleep 1; done'
fi
