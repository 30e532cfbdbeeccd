#!/usr/bin/env bash
# Installs, builds, starts PostgreSQL and the SQL Server stand-in on a fresh test database, and
# runs every test.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build -nologo PRINOLIO.slnx
bash scripts/services.sh prinolio_test fresh
# The form tests need a display; a virtual one is started when none is set.
if [ -z "$DISPLAY" ]; then
    Xvfb :91 -screen 0 1600x1000x24 >/dev/null 2>&1 &
    export DISPLAY=:91
fi
dotnet test --no-build PRINOLIO.slnx
