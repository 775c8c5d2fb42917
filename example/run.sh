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
# Wait until the servers listen (HTTP starts last), or give up if they stopped.
until (exec 3<>/dev/tcp/127.0.0.1/18080) 2>/dev/null; do
    kill -0 $servers 2>/dev/null || exit 1
    sleep 0.1
done
# The version and notice hosts that SceneLoader_login names are the HTTP stand-in here.
export GAME_HOSTS="cdn.example:8081=127.0.0.1:18080,cdn-ca.example:99=127.0.0.1:18080"
dotnet example/bin/Debug/net10.0/Example.dll "$@"
