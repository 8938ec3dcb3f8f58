#!/bin/bash
# Builds the service and serves it at http://localhost:8080/Service1.svc until stopped.
cd "$(dirname "$0")" && dotnet build src || exit 1
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT
nginx -p . -c nginx.conf
