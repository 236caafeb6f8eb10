#!/usr/bin/env bash
# Start script for this machine (stand-in wiring, no real adapter or controller here): a socat
# pseudo-terminal pair stands for the FTDI USB serial link, a by-id folder names its program end
# as an FTDI device for the WMI stand-in, the controller stand-in answers on the other end, and
# the program runs under Mono with the LD_PRELOAD library for the pseudo-terminal's modem lines.
# Arguments are reg=value starting values for the controller; lines typed on standard input
# (reg=value) change its registers while it runs. Build first: dotnet build Turbonator.sln
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
work=$(mktemp -d /tmp/turbonator.XXXXXX)
echo "link folder: $work (by-id: $work/by-id)" >&2

gcc -shared -fPIC -o "$work/ptyfix.so" "$root/stubs/ptyfix/ptyfix.c" -ldl
socat pty,raw,echo=0,link="$work/adapter" pty,raw,echo=0,link="$work/device" &
socat_pid=$!
trap 'kill $socat_pid ${controller_pid:-} 2>/dev/null; rm -rf "$work"' EXIT
while [ ! -e "$work/adapter" ] || [ ! -e "$work/device" ]; do sleep 0.1; done
mkdir "$work/by-id"
ln -s "$work/adapter" "$work/by-id/usb-FTDI_FT232R_USB_UART_A50285BI-if00-port0"

mono "$root/stubs/controller/bin/Debug/net48/controller.exe" "$work/device" "$@" 0<&0 &
controller_pid=$!

TURBONATOR_SERIAL_BY_ID="$work/by-id" LD_PRELOAD="$work/ptyfix.so" MONO_IOMAP=all \
    mono "$root/src/bin/Debug/net48/Turbonator.exe"
