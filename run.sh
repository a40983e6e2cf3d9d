#!/bin/bash
# Builds, then serves src/ at http://127.0.0.1:$PORT/ (8080 by default) until stopped.
cd "$(dirname "$0")"
dotnet build src -v q || exit 1
port=${PORT:-8080}
dir=$(mktemp -d)
sed "s/PORT/$port/; s/FCGI/$((port + 1))/" nginx.conf > $dir/nginx.conf
fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:$((port + 1)) & fcgi=$!
nginx -p $dir -c nginx.conf & web=$!
trap 'kill $fcgi $web; rm -rf $dir' EXIT
wait
