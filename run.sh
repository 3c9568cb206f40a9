#!/usr/bin/env bash
# Starts the server stand-in in the background and the player in front: ./run.sh [StartComponent]
set -e
cd "$(dirname "$0")"
PORT=${MIRAGE_PORT:-18080}
dotnet build stubs/Server/Server.csproj -nologo -v q >/dev/null
dotnet build stubs/Player/Player.csproj -nologo -v q >/dev/null
dotnet stubs/Server/bin/Debug/net10.0/Server.dll --port "$PORT" ${MIRAGE_DATA_FILE:+--data "$MIRAGE_DATA_FILE"} > "${MIRAGE_SERVER_LOG:-/dev/stderr}" &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.1; done
export MIRAGE_CATALOG_URL="http://127.0.0.1:$PORT/"
export MIRAGE_ACCOUNT_URL="http://127.0.0.1:$PORT/Mirage/"
export EVRITRA_ID_URL="http://127.0.0.1:$PORT/"
dotnet stubs/Player/bin/Debug/net10.0/Player.dll "${1:-AppMainScene}"
