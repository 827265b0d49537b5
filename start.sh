#!/usr/bin/env bash
# Starts ForbrugsConnect as its users do, on this machine: builds it when it isn't built, starts
# the SQL Server stand-in with its sample data, points the dbid "Test" at it, and runs the program
# under Mono as an administrator. Without a display it runs in a virtual one (xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
sql_port=${SQL_PORT:-14330}
services_port=${SERVICES_PORT:-14331}
[ -f 001_ForbrugsConnect/bin/Debug/net48/ForbrugsConnect.exe ] || dotnet build ForbrugsConnect.slnx
mono stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe "$sql_port" stubs/SqlServer/data.json sqlserver.log &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
stubs/SqlServer/dbid.sh Test "$sql_port"
export MONO_IOMAP=all MONO_EVENTLOG_TYPE="local:$PWD/eventlog"
run=(mono 001_ForbrugsConnect/bin/Debug/net48/ForbrugsConnect.exe dbid=Test admin "server=127.0.0.1:$services_port" protocol=http)
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a -s "-screen 0 1400x900x24" "${run[@]}"; fi
