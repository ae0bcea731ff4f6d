#!/usr/bin/env bash
# Builds, starts the stand-ins a run needs and starts the program under Mono, on $DISPLAY when
# one is given, else inside Xvfb. Ctrl+C (or closing the program) stops the stand-ins too.
set -uo pipefail
cd "$(dirname "$0")"
. ./scripts/common.sh
install_missing || exit 1
build || exit 1
start_printers || exit 1
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
mono stubs/AdminApi/bin/Debug/net48/Zaldaro.Stubs.AdminApi.exe http://127.0.0.1:5080/admin_v1/ & pids+=($!)
mono stubs/SambaPos/bin/Debug/net48/Zaldaro.Stubs.SambaPos.exe & pids+=($!)
# Point AdminClient at the stand-in through the program's config.
config=Zaldaro.Desktop.Alert/bin/Debug/net48/Zaldaro.Desktop.Alert.exe.config
grep -q 'key="AdminApiBaseUrl"' "$config" || sed -i 's#<appSettings>#<appSettings>\n    <add key="AdminApiBaseUrl" value="http://127.0.0.1:5080/admin_v1/" />#' "$config"
# The JaldeTor till's database stand-in beside the program (connection string name=JaldeTor).
db=Zaldaro.Desktop.Alert/bin/Debug/net48/JaldeTor.db
[ -e "$db" ] || sqlite3 "$db" < stubs/JaldeTorDb/JaldeTor.sql
sleep 1
if [ -n "${DISPLAY:-}" ]; then
  mono Zaldaro.Desktop.Alert/bin/Debug/net48/Zaldaro.Desktop.Alert.exe
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono Zaldaro.Desktop.Alert/bin/Debug/net48/Zaldaro.Desktop.Alert.exe
fi
