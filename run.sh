#!/usr/bin/env bash
# Starts the server stand-in in the background and the player in front: ./run.sh [StartComponent]
# With MIRAGE_PORT set to a port a server stand-in already answers on, the player uses that server.
set -e
cd "$(dirname "$0")"
dotnet build stubs/Server/Server.csproj -nologo -v q >/dev/null
dotnet build stubs/Player/Player.csproj -nologo -v q >/dev/null
if [ -n "$MIRAGE_PORT" ] && (echo > "/dev/tcp/127.0.0.1/$MIRAGE_PORT") 2>/dev/null; then
    BASE="http://127.0.0.1:$MIRAGE_PORT/"
else
    LOG=${MIRAGE_SERVER_LOG:-$(mktemp)}
    : > "$LOG"
    dotnet stubs/Server/bin/Debug/net10.0/Server.dll --port "${MIRAGE_PORT:-0}" ${MIRAGE_DATA_FILE:+--data "$MIRAGE_DATA_FILE"} > "$LOG" &
    SERVER=$!
    trap 'kill $SERVER 2>/dev/null' EXIT
    for i in $(seq 300); do grep -q "listening on" "$LOG" && break; kill -0 $SERVER; sleep 0.1; done
    BASE=$(sed -n 's/^listening on //p' "$LOG")
    [ -n "$BASE" ]
    echo "server: $BASE (log: $LOG)" >&2
fi
export MIRAGE_CATALOG_URL="$BASE"
export MIRAGE_ACCOUNT_URL="${BASE}Mirage/"
export EVRITRA_ID_URL="$BASE"
dotnet stubs/Player/bin/Debug/net10.0/Player.dll "${1:-AppMainScene}"
