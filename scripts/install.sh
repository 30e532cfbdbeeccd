#!/usr/bin/env bash
# Installs what the program, its stand-ins and its tests need on a fresh Debian machine.
set -e
missing=""
for p in mono-complete xvfb postgresql cups printer-driver-cups-pdf fonts-lohit-deva; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
