#!/usr/bin/env bash
# Starts the program: builds it if needed, then runs fastcgi-mono-server4 behind nginx on 127.0.0.1, in the
# foreground; Ctrl-C stops both. The database (web/App_Data/StarCRM.db) is made from the schema and seed SQL
# in web/App_Data/ when it is missing.
# Settings: PORT (default 8080), FCGI_PORT (default PORT+1000), WEBROOT (default ./web).
set -euo pipefail
cd "$(dirname "$0")"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-$((PORT + 1000))}"
WEBROOT="$(realpath "${WEBROOT:-web}")"
export MONO_IOMAP=all

if [ ! -f web/bin/StarCRM.dll ] || [ -n "$(find src stubs StarCRM.csproj -newer web/bin/StarCRM.dll -print -quit)" ]; then
  dotnet build StarCRM.csproj -nologo -v q
fi

run="$(mktemp -d)"; chmod 755 "$run"  # nginx workers (nobody) keep large request bodies under it
mkdir -p "$run/tmp"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  include /etc/nginx/mime.types;
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $run/tmp/body;
  fastcgi_temp_path $run/tmp/fastcgi;
  proxy_temp_path $run/tmp/proxy;
  uwsgi_temp_path $run/tmp/uwsgi;
  scgi_temp_path $run/tmp/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $WEBROOT;
    index default.aspx;
    location ~ ^/(bin|App_Data)/ { deny all; }
    location ~ \.(aspx|ashx|axd)$ {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF

pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; rm -rf "$run"; }
trap stop EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 --applications "/:$WEBROOT" --socket="tcp:127.0.0.1:$FCGI_PORT" &
pids+=($!)
nginx -c "$run/nginx.conf" &
pids+=($!)
echo "StarCRM: http://127.0.0.1:$PORT/"
wait -n
