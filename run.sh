#!/usr/bin/env bash
# Run the back office locally: MariaDB + Mono FastCGI + nginx, all on 127.0.0.1.
#   ./run.sh start [PORT]   build, serve web/ on PORT (default 8080) until Ctrl-C
#   ./run.sh test           serve on 8081 in the background, build and run the xunit tests
# Needs (installs nothing): dotnet, mono-complete, mono-fastcgi-server4, nginx-light, mariadb-server.
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
cd "$ROOT"
WEB=$ROOT/web
DB_STARTED=0 PIDS=() CLEANED=0

die() { echo "run.sh: $*" >&2; exit 1; }

cleanup() {  # stop what this script started, once
  [ "$CLEANED" = 1 ] && return; CLEANED=1
  local p
  for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done
  for p in "${PIDS[@]}"; do
    for _ in $(seq 50); do kill -0 "$p" 2>/dev/null || break; sleep 0.1; done
    kill -9 "$p" 2>/dev/null || true; wait "$p" 2>/dev/null || true
  done
  rm -f "${RUN:-/nonexistent}/fastcgi.pid"
  if [ "$DB_STARTED" = 1 ]; then service mariadb stop >/dev/null 2>&1 || true; fi
}
trap cleanup EXIT
trap 'exit 130' INT TERM   # the EXIT trap cleans up

database() {
  if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null || die "could not start MariaDB"
    DB_STARTED=1
  fi
  mariadb -e 'USE sysanix' 2>/dev/null && return
  [ -f db/schema.sql ] || { echo "run.sh: warning: db/schema.sql missing, database sysanix not created" >&2; return; }
  echo "Creating database sysanix from db/schema.sql"
  mariadb <<'SQL'
CREATE DATABASE sysanix CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'sysanix'@'localhost' IDENTIFIED BY 'sysanix';
CREATE USER IF NOT EXISTS 'sysanix'@'127.0.0.1' IDENTIFIED BY 'sysanix';
GRANT ALL PRIVILEGES ON sysanix.* TO 'sysanix'@'localhost', 'sysanix'@'127.0.0.1';
SQL
  # drop a half-loaded database so the next run loads the schema again
  mariadb --default-character-set=utf8mb4 sysanix < db/schema.sql \
    || { mariadb -e 'DROP DATABASE sysanix'; die "db/schema.sql failed to load"; }
}

serve() {  # serve web/ on 127.0.0.1:$1, FastCGI on $1+1000; return when it answers
  local port=$1 fport=$(($1 + 1000)) url="http://127.0.0.1:$1/" code
  RUN=$ROOT/.run/$port
  mkdir -p "$RUN/tmp"
  cat > "$RUN/nginx.conf" <<EOF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/tmp/body;
  fastcgi_temp_path $RUN/tmp/fastcgi;
  proxy_temp_path $RUN/tmp/proxy;
  uwsgi_temp_path $RUN/tmp/uwsgi;
  scgi_temp_path $RUN/tmp/scgi;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$port;
    root $WEB;
    location / {   # everything (pages, handlers, static files) goes to Mono
      fastcgi_pass 127.0.0.1:$fport;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_NAME \$fastcgi_script_name;
      fastcgi_param QUERY_STRING \$query_string;
      fastcgi_param REQUEST_METHOD \$request_method;
      fastcgi_param CONTENT_TYPE \$content_type;
      fastcgi_param CONTENT_LENGTH \$content_length;
      fastcgi_param REQUEST_URI \$request_uri;
      fastcgi_param DOCUMENT_URI \$document_uri;
      fastcgi_param DOCUMENT_ROOT \$document_root;
      fastcgi_param SERVER_PROTOCOL \$server_protocol;
      fastcgi_param GATEWAY_INTERFACE CGI/1.1;
      fastcgi_param SERVER_SOFTWARE nginx;
      fastcgi_param REMOTE_ADDR \$remote_addr;
      fastcgi_param REMOTE_PORT \$remote_port;
      fastcgi_param SERVER_ADDR \$server_addr;
      fastcgi_param SERVER_PORT \$server_port;
      fastcgi_param SERVER_NAME \$server_name;
    }
  }
}
EOF
  MONO_IOMAP=all fastcgi-mono-server4 "/applications=/:$WEB/" "/socket=tcp:127.0.0.1:$fport" \
    "/root=$WEB" < /dev/null > "$RUN/fastcgi.log" 2>&1 &
  PIDS+=($!); echo $! > "$RUN/fastcgi.pid"
  nginx -p "$RUN/" -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf" -g 'daemon off;' < /dev/null &
  PIDS+=($!)
  for _ in $(seq 240); do  # up to 2 minutes: the first request compiles the site
    for p in "${PIDS[@]}"; do
      kill -0 "$p" 2>/dev/null || { tail -n 20 "$RUN"/fastcgi.log "$RUN"/nginx-error.log >&2; die "server exited early"; }
    done
    code=$(curl -s -o /dev/null -m 30 -w '%{http_code}' "$url" || true)
    case $code in 000|502|503|504) sleep 0.5 ;; *) echo "Site: $url"; return ;; esac
  done
  die "site did not answer at $url (logs in $RUN/)"
}

case "${1:-}" in
  start)
    PORT=${2:-8080}
    trap 'exit 0' INT TERM   # a signal is the normal way to stop the site
    database
    dotnet build Sysanix.Web.csproj -nologo -v q || die "build failed"
    serve "$PORT"
    wait -n "${PIDS[@]}" || true   # runs until Ctrl-C / TERM, or until a server dies
    die "a server exited (logs in $RUN/)" ;;
  test)
    [ -f tests/Sysanix.Web.Tests.csproj ] || die "tests/Sysanix.Web.Tests.csproj does not exist yet"
    PORT=8081
    database
    dotnet build Sysanix.Web.csproj -nologo -v q || die "build failed"
    serve "$PORT"
    dotnet build tests/Sysanix.Web.Tests.csproj -nologo -v q || die "test build failed"
    RUNNER=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
    rc=0
    SITE_URL="http://127.0.0.1:$PORT/" MONO_IOMAP=all mono "$RUNNER" tests/bin/Sysanix.Web.Tests.dll \
      -parallel none -nocolor 2>&1 | tee "$RUN/xunit.log" || rc=$?
    # summary line: "Total: 5, Errors: 0, Failed: 1, Skipped: 0, Time: ..."
    read -r total errors failed skipped < <(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' \
      "$RUN/xunit.log" | tail -n 1 | tr -c '0-9\n' ' ') || die "no test summary from the xunit runner"
    line="$((total - failed - skipped)) passed, $((failed + errors)) failed"
    [ "$skipped" -gt 0 ] && line="$line, $skipped skipped"
    echo "$line"
    [ "$rc" = 0 ] && [ "$((failed + errors))" = 0 ] || exit 1 ;;
  *) echo "usage: $0 start [PORT] | test" >&2; exit 2 ;;
esac
