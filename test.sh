#!/bin/bash
# Builds the program and its tests, makes the test database anew from db/ and runs the tests
# under mono (under Xvfb where no display is set).
set -e
cd "$(dirname "$0")"
db/server.sh postmanagement_test --fresh
dotnet build tests/PostAccountManagement.Tests.csproj -v q -nologo
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe"
export LANG=zh_CN.UTF-8 PATH="$PWD/stubs:$PATH" XDG_OPEN_LOG="$PWD/tests/bin/xdg-open.log"
# Mono's file dialog opens in the desktop folder and hangs while that folder is missing
export XDG_DESKTOP_DIR="$PWD/tests"
run=(timeout 1200 mono "$runner" tests/bin/Debug/net48/PostAccountManagement.Tests.dll -parallel none "$@")
if [ -z "$DISPLAY" ]; then xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"; else "${run[@]}"; fi
