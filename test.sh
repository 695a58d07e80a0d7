#!/usr/bin/env bash
# Builds everything and runs all tests. Starts PostgreSQL and Xvfb when they are not running,
# and makes the role kobo (SysKobo.ini) and the test sub-database misyu_test with its schema.
set -euo pipefail
cd "$(dirname "$0")"
pg_lsclusters -h | grep -q online || service postgresql start
psql_pg() { su postgres -c "psql -qtA -c \"$1\""; }
[ "$(psql_pg "select 1 from pg_roles where rolname='kobo'")" = 1 ] || psql_pg "create role kobo login password 'kobo'"
psql_pg "drop database if exists misyu_test"
psql_pg "create database misyu_test owner kobo"
PGPASSWORD=kobo psql -q -h localhost -U kobo -d misyu_test -f src/Medical/Misyu/T_MISYU_COMMENT.sql
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    sleep 1
fi
dotnet build Kobo.slnx
log=$(mktemp)
rc=0
dotnet test tests/Tests.csproj --no-build 2>&1 | tee "$log" || rc=$?
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+).*/\2 passed, \1 failed/p' "$log"
exit $rc
