#!/bin/bash
# Starts the database, then builds and runs the tests under Xvfb.
set -e
repo="$(cd "$(dirname "$0")/.." && pwd)"
bash "$repo/scripts/db.sh"
export LANG=zh_CN.UTF-8 MONO_IOMAP=all DOTNET_CLI_UI_LANGUAGE=en
xvfb-run -a dotnet test "$repo/tests/BLL.Tests/BLL.Tests.csproj" "$@"
