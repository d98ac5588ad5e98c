#!/bin/bash
# Installs from Debian, only when missing, what the build, the tests and the example need (a Chinese font for the
# captions among them), and starts the printer:
# cups with printer-driver-cups-pdf stands in for a real printer (its queue PDF writes PDF files).
set -e
packages="mono-complete xvfb xauth xdotool cups printer-driver-cups-pdf fonts-wqy-microhei"
missing=""
for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update
    apt-get install -y --no-install-recommends $missing
fi
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for i in $(seq 1 30); do
        lpstat -r 2>/dev/null | grep -q "is running" && break
        sleep 1
    done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
