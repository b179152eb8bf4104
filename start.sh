#!/usr/bin/env bash
# Serves the site at http://localhost:8080/ (run as root on a clean checkout). "bash start.sh stop" stops it.
set -euo pipefail
cd "$(dirname "$0")"
. .ci/setup.sh

nginx -p "$PWD/" -c .ci/nginx.conf -s stop 2>/dev/null || true
pkill -f fastcgi-mono-server4 || true
[ "${1:-}" = stop ] && exit 0

install_packages
start_database
make_database "$SITE_DB"
dotnet build src/LanriVex_ver_1.0.csproj
setsid nohup fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > /tmp/lanrivex-fastcgi.log 2>&1 < /dev/null &
nginx -p "$PWD/" -c .ci/nginx.conf
echo "Serving http://localhost:8080/ (log: /tmp/lanrivex-fastcgi.log)"
