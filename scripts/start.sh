#!/bin/bash
# Starts the database, builds the program and opens the screen named by the arguments (default Xt_SystemLog).
set -e
repo="$(cd "$(dirname "$0")/.." && pwd)"
bash "$repo/scripts/db.sh" keep
dotnet build "$repo/src/BLL.csproj" -c Release
LANG=zh_CN.UTF-8 MONO_IOMAP=all exec mono "$repo/src/bin/Release/net48/BLL.exe" "$@"
