#!/usr/bin/env bash
# Builds the site and serves src/ as nginx.conf sets out: fastcgi-mono-server4 under Mono stands
# in for IIS, behind nginx.
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD/" -c nginx.conf -g "daemon off;"
