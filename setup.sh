#!/bin/bash
# Installs from Debian, only when missing, what the build, the tests and the example need.
set -e
packages="mono-complete xvfb xauth xdotool"
missing=""
for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update
    apt-get install -y --no-install-recommends $missing
fi
