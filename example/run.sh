#!/usr/bin/env bash
# Starts the game server stand-in at the port of src/Tables/Router.json with a data file (the
# first argument, else stubs/GameServer/sample.json), runs the example, then stops the server.
set -e
cd "$(dirname "$0")/.."
data=$(realpath "${1:-stubs/GameServer/sample.json}")
dotnet build -v q -nologo
port=$(grep -o '127.0.0.1:[0-9]*' src/Tables/Router.json | cut -d: -f2)
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$port" "$data" &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do kill -0 $server; sleep 0.1; done
dotnet example/bin/Debug/net10.0/Example.dll
