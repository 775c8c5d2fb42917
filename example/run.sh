#!/usr/bin/env bash
# The start command: builds, starts the stand-in servers (game 14000, lockstep 31113/31114,
# http 18080 on 127.0.0.1), runs the example with the given arguments, then stops the servers.
set -e
cd "$(dirname "$0")/.."
for p in example/Example.csproj stubs/Servers/Servers.csproj; do
    dotnet build "$p" -v q -nologo > /tmp/start-build.log || { cat /tmp/start-build.log; exit 1; }
done
dotnet stubs/Servers/bin/Debug/net10.0/Servers.dll &
servers=$!
trap 'kill $servers 2>/dev/null' EXIT
sleep 1
dotnet example/bin/Debug/net10.0/Example.dll "$@"
