#!/usr/bin/env bash
# Starts the stand-ins of the launcher's services on this machine: Azurite (blob storage, the npm
# package pinned in stubs/azurite) and the backend stand-in (stubs/Backend), both on loopback, in
# memory. Stops both when it exits (Ctrl+C).
# Usage: stubs/start-services.sh [backend port, default 7080]   (Azurite's blob port: AZURITE_BLOB_PORT, default 10000)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${1:-7080}"
blob_port="${AZURITE_BLOB_PORT:-10000}"

[ -x "$here/azurite/node_modules/.bin/azurite-blob" ] || (cd "$here/azurite" && npm ci --no-audit --no-fund)
dotnet build "$here/Backend/BraviLor.Backend.StandIn.csproj" -nologo -v quiet

azurite_pid="" backend_pid=""
stop() {
    trap - EXIT INT TERM
    [ -n "$backend_pid" ] && kill "$backend_pid" 2>/dev/null || true
    [ -n "$azurite_pid" ] && kill "$azurite_pid" 2>/dev/null || true
    wait 2>/dev/null || true
}
trap stop EXIT INT TERM

"$here/azurite/node_modules/.bin/azurite-blob" --blobHost 127.0.0.1 --blobPort "$blob_port" \
    --inMemoryPersistence --skipApiVersionCheck --loose --silent &
azurite_pid=$!

dotnet "$here/Backend/bin/Debug/net10.0/BraviLor.Backend.StandIn.dll" --urls "http://127.0.0.1:$port" \
    --StandIn:BlobEndpoint="http://127.0.0.1:$blob_port/devstoreaccount1" &
backend_pid=$!

echo "Backend stand-in: http://127.0.0.1:$port   Azurite blobs: http://127.0.0.1:$blob_port/devstoreaccount1"
wait -n "$azurite_pid" "$backend_pid"
