#!/bin/bash
# Builds the site, creates its database when missing and serves it at http://127.0.0.1:8080/ until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
[ -f src/App_Data/tracing.db ] || sqlite3 src/App_Data/tracing.db < src/App_Data/schema.sql
mkdir -p .run
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9001 &
nginx -p "$PWD" -c nginx.conf &
wait -n
