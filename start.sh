#!/usr/bin/env bash
# Starts the launcher as its users run it, with what it needs from stubs/: builds it and the
# stand-ins, starts the game server stand-in (its log goes to the terminal), runs the launcher
# from its own folder with the browser-engine stand-in, and stops the server when the launcher
# ends. Arguments go to the server stand-in: pages to serve without their data element.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/GameServer/GameServer.csproj -nologo -v q
launcher=src/bin/Debug/net48
cp stubs/WebKit/bin/Debug/net48/mono-webkit.dll "$launcher/"
mono stubs/GameServer/bin/Debug/net48/GameServer.exe "$@" &
server=$!
trap 'kill $server' EXIT
sleep 1
cd "$launcher"
MONO_BROWSER_ENGINE=webkit mono CyleDor.exe
