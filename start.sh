#!/usr/bin/env bash
# Starts the game's server stand-in on 127.0.0.1 and the Player; type the Player's commands on standard input.
set -euo pipefail
cd "$(dirname "$0")"
export SERVER_PORT="${SERVER_PORT:-18080}"
export DATA_DIR="${DATA_DIR:-$PWD/data}"
export PERSISTENT_DATA_PATH="${PERSISTENT_DATA_PATH:-$PWD/run/persistent}"
dotnet build Game.sln -v q -nologo >/dev/null
dotnet stubs/Server/bin/Debug/net10.0/Server.dll &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/$SERVER_PORT) 2>/dev/null; do sleep 0.2; done
# The hosts the game names are reached through the stand-in, as an HTTP proxy.
HTTP_PROXY="http://127.0.0.1:$SERVER_PORT" http_proxy="http://127.0.0.1:$SERVER_PORT" NO_PROXY= no_proxy= \
	dotnet stubs/Player/bin/Debug/net10.0/Player.dll
