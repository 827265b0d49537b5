#!/usr/bin/env bash
# Starts ForbrugsConnect as its users do, on this machine: builds it when it isn't built, starts
# the SQL Server stand-in with its sample data and the HTTP stand-ins (FensaRex, module service,
# sign-ins), points the dbid "Test" and the program's settings at them, and runs the program under
# Mono as an administrator. Without a display it runs in a virtual one (xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
sql_port=${SQL_PORT:-14330}
services_port=${SERVICES_PORT:-14331}
services="http://127.0.0.1:$services_port"
bin=001_ForbrugsConnect/bin/Debug/net48
[ -f $bin/ForbrugsConnect.exe ] && [ -f stubs/Services/bin/Debug/net48/ServicesStandIn.exe ] || dotnet build ForbrugsConnect.slnx
mono stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe "$sql_port" stubs/SqlServer/data.json sqlserver.log &
mono stubs/Services/bin/Debug/net48/ServicesStandIn.exe "$services_port" stubs/Services/services.json services.log &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
stubs/SqlServer/dbid.sh Test "$sql_port" "$services"
# The settings that name the module service and the suppliers' login point at the stand-ins.
sed -i -e "s#\"ModuleServiceUrl\" value=\"[^\"]*\"#\"ModuleServiceUrl\" value=\"$services\"#" \
       -e "s#\"LeverandoerLoginUrl\" value=\"[^\"]*\"#\"LeverandoerLoginUrl\" value=\"$services/leverandoer/login\"#" $bin/ForbrugsConnect.exe.config
# The program is written for Danish Windows: dates and amounts in Danish form.
export LANG=da_DK.UTF-8 MONO_IOMAP=all MONO_EVENTLOG_TYPE="local:$PWD/eventlog"
run=(mono $bin/ForbrugsConnect.exe dbid=Test admin "server=127.0.0.1:$services_port" protocol=http)
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a -s "-screen 0 1400x900x24" "${run[@]}"; fi
