#!/bin/bash
# Starts the program: MariaDB (making the database and the account on first start), a build, then
# the program under mono on $DISPLAY.
set -e
cd "$(dirname "$0")"
db/server.sh postmanagement
dotnet build src/PostAccountManagement.csproj -v q -nologo
export LANG=zh_CN.UTF-8 PATH="$PWD/stubs:$PATH"
# Mono's file dialog opens in the desktop folder and hangs while that folder is missing
[ -d "$HOME/Desktop" ] || export XDG_DESKTOP_DIR="${XDG_DESKTOP_DIR:-$HOME}"
exec mono src/bin/Debug/net48/PostAccountManagement.exe
