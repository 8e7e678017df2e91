#!/usr/bin/env bash
# The start: the stand-in game server and the game together. Typed commands go to the game on
# standard input (see README); server commands (push, mail, stamina, drop, tcp stop|start, ...) can be
# written to .server.in from another terminal. Ports: HTTP 18080, gate 18081, connector 18082; extra
# arguments go to the game (e.g. --platform 101, --data DIR).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo >&2
dotnet build example/Example.csproj -v q -nologo >&2
rm -f .server.in && mkfifo .server.in
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --resources Resources --http 18080 --gate 18081 --connector 18082 \
  < .server.in > .server.log 2>&1 &
server=$!
exec 3> .server.in
trap 'exec 3>&-; kill $server 2>/dev/null; rm -f .server.in' EXIT
sleep 1
dotnet example/bin/Debug/net10.0/Example.dll --http 18080 --gate 18081 "$@"
