#!/usr/bin/env bash
# Starts PostgreSQL and the SQL Server stand-in (stubs/TdsServer) on 127.0.0.1:14333.
# Usage: services.sh DATABASE fresh   - the database made anew with the schema only (tests)
#        services.sh DATABASE sample  - the database made with the schema and sample data when missing
set -e
cd "$(dirname "$0")/.."
DB=$1
MODE=$2
PORT=14333

pg_ctlcluster $(pg_lsclusters -h | awk 'NR==1 {print $1, $2}') start 2>/dev/null || true
for i in $(seq 50); do runuser -u postgres -- pg_isready -q && break; sleep 0.2; done
as_postgres() { runuser -u postgres -- psql -qtA -v ON_ERROR_STOP=1 "$@"; }
[ "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'prinolio'")" = 1 ] ||
    as_postgres -c "CREATE ROLE prinolio LOGIN PASSWORD 'prinolio'"
# One stand-in serves every database: each login names its own. A running one is replaced.
pkill -f "TdsServer.dll $PORT" 2>/dev/null && sleep 1 || true
exists=$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = '$DB'")
if [ "$MODE" = fresh ] || [ "$exists" != 1 ]; then
    runuser -u postgres -- dropdb --if-exists --force "$DB"
    runuser -u postgres -- createdb -O prinolio "$DB"
    load() { PGPASSWORD=prinolio psql -qX -v ON_ERROR_STOP=1 -h 127.0.0.1 -U prinolio -d "$DB" -f "$1" >/dev/null; }
    load db/schema.sql
    [ "$MODE" = sample ] && load db/sample.sql
fi

dotnet build -v q -nologo stubs/TdsServer/TdsServer.csproj >/dev/null
nohup dotnet stubs/TdsServer/bin/Debug/net10.0/TdsServer.dll $PORT "Host=127.0.0.1;Username=prinolio;Password=prinolio;Database=$DB" >/tmp/tdsserver.log 2>&1 &
for i in $(seq 100); do
    (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && exit 0
    sleep 0.2
done
echo "The SQL Server stand-in did not start; see /tmp/tdsserver.log" >&2
exit 1
