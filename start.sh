#!/bin/bash
# Builds the site and serves it at http://127.0.0.1:8080/ until Ctrl-C.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
dotnet build web/web.csproj -nologo -v q

web="$(pwd)/web"
tmp="$(mktemp -d)"
fcgi=""
cleanup() {
  trap - INT TERM EXIT
  [ -n "$fcgi" ] && kill "$fcgi" 2>/dev/null || true
  [ -f "$tmp/nginx.pid" ] && kill "$(cat "$tmp/nginx.pid")" 2>/dev/null || true
  wait 2>/dev/null || true
  rm -rf "$tmp"
}
trap cleanup INT TERM EXIT

fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000 \
  >"$tmp/fastcgi.log" 2>&1 &
fcgi=$!

cat >"$tmp/nginx.conf" <<CONF
worker_processes 1;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events {}
http {
  access_log $tmp/access.log;
  client_body_temp_path $tmp/client_body;
  fastcgi_temp_path $tmp/fastcgi;
  proxy_temp_path $tmp/proxy;
  uwsgi_temp_path $tmp/uwsgi;
  scgi_temp_path $tmp/scgi;
  server {
    listen 127.0.0.1:8080;
    location / {
      root $web;
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

echo "Site at http://127.0.0.1:8080/ (logs in $tmp, Ctrl-C to stop)"
nginx -c "$tmp/nginx.conf" -g 'daemon off;' &
wait $!
