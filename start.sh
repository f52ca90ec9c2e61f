#!/usr/bin/env bash
# Starts the sync service with its stand-ins, as README.md says: the SQL Server stand-in (the local
# database ZenroLinLocal from sql/ZenroLin.sql, the server database ZenroLinServer from
# sql/ZenroLin.sql and stubs/ZenroLinServer/ZenroLinServer.sql), the ZenroLin server stand-in, and the
# service under mono-service. Everything it writes is under ./run (or $RUN_DIR).
set -euo pipefail
cd "$(dirname "$0")"
run=${RUN_DIR:-$PWD/run}
mkdir -p "$run/data" "$run/eventlog"
[ -f src/bin/Debug/net48/ZenroLin.Win.Services.Sync.exe ] && [ -f stubs/ZenroLinServer/bin/Debug/net48/ZenroLinServer.exe ] \
  || dotnet build ZenroLin.Sync.slnx >/dev/null

wait_for() { for _ in $(seq 1 100); do grep -q "listening" "$1" 2>/dev/null && return 0; sleep 0.2; done; cat "$1"; return 1; }

mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe --port 14330 --data "$run/data" \
  --script ZenroLinLocal=sql/ZenroLin.sql --script ZenroLinServer=sql/ZenroLin.sql \
  --script ZenroLinServer=stubs/ZenroLinServer/ZenroLinServer.sql >"$run/sqlserver.log" 2>&1 &
echo $! >"$run/sqlserver.pid"
wait_for "$run/sqlserver.log"

mono stubs/ZenroLinServer/bin/Debug/net48/ZenroLinServer.exe --port 8731 \
  --connection "Data Source=127.0.0.1,14330;Initial Catalog=ZenroLinServer;User ID=sa;Password=sa" \
  --exceptions "$run/exceptions.log" >"$run/zenrolinserver.log" 2>&1 &
echo $! >"$run/zenrolinserver.pid"
wait_for "$run/zenrolinserver.log"

MONO_EVENTLOG_TYPE="local:$run/eventlog" mono-service -l:"$run/service.lock" -d:"$PWD/src/bin/Debug/net48" ZenroLin.Win.Services.Sync.exe
for _ in $(seq 1 50); do [ -s "$run/service.lock" ] && break; sleep 0.2; done
echo "service started, pid $(cat "$run/service.lock"); event log: $run/eventlog, exceptions sent to the server: $run/exceptions.log"
