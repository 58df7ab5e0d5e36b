#!/bin/bash
# Starts the database, then builds and runs the tests under Xvfb.
set -e
repo="$(cd "$(dirname "$0")/.." && pwd)"
bash "$repo/scripts/db.sh"
export LANG=zh_CN.UTF-8 MONO_IOMAP=all DOTNET_CLI_UI_LANGUAGE=en
# Mono's file dialog opens in the Desktop folder and stops on a message box when it is missing.
mkdir -p "$HOME/Desktop"
timeout 1800 xvfb-run -a dotnet test "$repo/tests/BLL.Tests/BLL.Tests.csproj" "$@"
