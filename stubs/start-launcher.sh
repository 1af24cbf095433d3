#!/usr/bin/env bash
# Starts the launcher on this machine with its stand-ins: Azurite and the backend stand-in (through
# start-services.sh), the xdg-open stand-in on PATH (links are appended to $XDG_OPEN_LOG, default
# /tmp/xdg-open.log) and the launcher itself, pointed at the backend stand-in, under Xvfb when
# there is no display. Closing the launcher stops the services.
# Usage: stubs/start-launcher.sh [launcher arguments]   (backend port: BACKEND_PORT, default 7080)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$here")"
port="${BACKEND_PORT:-7080}"

dotnet build "$root/BraviLor.Launcher/BraviLor.Launcher.csproj" -nologo -v quiet -clp:ErrorsOnly

# In a process group of their own, so that the services stop together with the launcher.
setsid "$here/start-services.sh" "$port" &
services_pid=$!
trap 'kill -- -"$services_pid" 2>/dev/null || true' EXIT INT TERM

until curl -s -o /dev/null "http://127.0.0.1:$port/"; do
    kill -0 "$services_pid" 2>/dev/null || { echo "the services did not start" >&2; exit 1; }
    sleep 1
done

export PATH="$here/xdg-open:$PATH"
export BRAVILOR_MasterServerUrl="http://127.0.0.1:$port"
launcher=(dotnet "$root/BraviLor.Launcher/bin/Debug/net10.0/BraviLor.Launcher.dll" "$@")
if [ -z "${DISPLAY:-}" ]; then
    command -v xvfb-run >/dev/null || { apt-get update -qq && apt-get install -y -qq xvfb >/dev/null; }
    xvfb-run -a "${launcher[@]}"
else
    "${launcher[@]}"
fi
