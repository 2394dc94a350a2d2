#!/usr/bin/env bash
# Starts one program (RenbeBex or RenbeBexOFL) under Mono with what it needs from stubs/: the device
# folder (the working folder, default ./device) laid with its two databases from rhm.sql, the
# portal stand-in running on the port that the program's App.config names, and the GPS fixes and
# camera picture pointed at the samples in stubs/sample. The window opens on the display in DISPLAY.
set -euo pipefail
repo=$(cd "$(dirname "$0")/.." && pwd)
program=${1:-RenbeBex}
device=${DEVICE_DIR:-$repo/device}
dotnet build "$repo/src/$program" -v q -nologo >/dev/null
dotnet build "$repo/stubs/PortalService" -v q -nologo >/dev/null
for db in "Storage Card/rhm.sdf" "Fieldware/rhm.sdf"; do
  mkdir -p "$device/$(dirname "$db")"
  [ -f "$device/$db" ] || sqlite3 "$device/$db" < "$repo/src/RenbeBex/rhm.sql"
done
[ -f "$device/beneficiaries.tsv" ] || cp "$repo/stubs/PortalService/beneficiaries.tsv" "$device/"
port=$(sed -n 's|.*value="http://127.0.0.1:\([0-9]*\)/.*|\1|p' "$repo/src/RenbeBex/App.config")
mono "$repo/stubs/PortalService/bin/Debug/net48/PortalService.exe" "$device/beneficiaries.tsv" "$port" "$device/received" &
portal=$!
trap 'kill $portal' EXIT
export GPS_FIXES="$repo/stubs/sample/fixes.txt" CAMERA_PICTURE="$repo/stubs/sample/photo.jpg"
cd "$device"
mono "$repo/src/$program/bin/Debug/net48/$program.exe"
