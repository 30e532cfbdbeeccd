#!/usr/bin/env bash
# Starts the program for a user: the database with the sample data when new, the SQL Server
# stand-in, the printer stand-in (a PDF printer), then the main window.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build -nologo PRINOLIO.slnx
bash scripts/services.sh prinolio sample

# Printer stand-in: CUPS with a cups-pdf printer, the default; printed pages land in ~/PDF.
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF

if [ -z "$DISPLAY" ]; then
    Xvfb :90 -screen 0 1600x1000x24 >/dev/null 2>&1 &
    export DISPLAY=:90
    echo "No display was set: the main window runs on the virtual display :90"
fi
exec mono src/bin/Debug/net48/PRINOLIO.exe
