#!/usr/bin/env bash
# ./run.sh build | start [data.sql ...] | serve [data.sql ...] | test
# start: database stand-in on a fresh database (db/schema.sql, then the given data files), fastcgi-mono-server4
# and nginx on 127.0.0.1. serve: the same without the build (the tests call it). Ports: HTTP_PORT, FCGI_PORT, DB_PORT.
# The SMS gateway stand-in (stubs/SmsGateway) listens on SMS_PORT, the mail server on SMTP_PORT; it keeps each mail
# in the maildir MAIL_DIR.
set -euo pipefail
cd "$(dirname "$0")"
HTTP_PORT=${HTTP_PORT:-8080} FCGI_PORT=${FCGI_PORT:-9000} DB_PORT=${DB_PORT:-14330}
SMS_PORT=${SMS_PORT:-8090} SMTP_PORT=${SMTP_PORT:-8025}
# SQL Server stand-in (stubs/SqlServer); its port, database file and the SQL files to run follow.
SQLSERVER="dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll"

build() { dotnet build src/HrWeb.csproj && dotnet build stubs/SqlServer; }

listening() { grep -q ":$(printf %04X "$1") [0:]* 0A " /proc/net/tcp /proc/net/tcp6; }

wait_for() { # pid, command: wait until the command succeeds while the process lives
  local pid=$1; shift
  for _ in $(seq 300); do
    "$@" 2>/dev/null && return
    kill -0 "$pid" 2>/dev/null || { echo "exited: pid $pid" >&2; return 1; }
    sleep 0.2
  done
  echo "no answer: $*" >&2; return 1
}

serve() {
  t=$(mktemp -d) pids=(); chmod 755 "$t"
  trap 'set +e; kill "${pids[@]}" 2>/dev/null; wait; rm -rf "$t"' EXIT
  trap 'exit 0' INT TERM
  # The pages run from a copy of web/ whose DSN, SMS gateway and mail server name this run's ports.
  cp -r web "$t/web"
  sed -i "s/127\.0\.0\.1,[0-9]*;/127.0.0.1,$DB_PORT;/; s/127\.0\.0\.1:8090/127.0.0.1:$SMS_PORT/; s/port=\"8025\"/port=\"$SMTP_PORT\"/" "$t/web/web.config"
  /usr/bin/python3 stubs/SmsGateway/smsgateway.py "$SMS_PORT" & pids+=($!)
  wait_for $! listening "$SMS_PORT"
  MAIL_DIR=${MAIL_DIR:-$t/mail}
  /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:"$SMTP_PORT" -c aiosmtpd.handlers.Mailbox "$MAIL_DIR" & pids+=($!)
  wait_for $! listening "$SMTP_PORT"
  $SQLSERVER --port "$DB_PORT" --db "$t/hr.db" db/schema.sql "$@" & pids+=($!)
  wait_for $! listening "$DB_PORT"
  MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$t/web/" /socket=tcp:127.0.0.1:"$FCGI_PORT" & pids+=($!)
  wait_for $! listening "$FCGI_PORT"
  mkdir -p "$t/nginx"
  cat > "$t/nginx.conf" <<EOF
daemon off;
worker_processes 1;
pid $t/nginx.pid;
error_log stderr;
events {}
http {
  access_log off;
  client_body_temp_path $t/nginx/body; fastcgi_temp_path $t/nginx/fastcgi; proxy_temp_path $t/nginx/proxy;
  uwsgi_temp_path $t/nginx/uwsgi; scgi_temp_path $t/nginx/scgi;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $t/web;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
EOF
  nginx -c "$t/nginx.conf" -p "$t/nginx" -e stderr & pids+=($!)
  wait_for $! curl -sfo /dev/null "http://127.0.0.1:$HTTP_PORT/Default.aspx"
  echo "Open http://127.0.0.1:$HTTP_PORT/Default.aspx (Ctrl-C stops)"
  echo "SMS sent: http://127.0.0.1:$SMS_PORT/messages; mail sent: $MAIL_DIR/new/"
  wait -n
}

case "${1:-}" in
  build) build ;;
  start) shift; build; serve "$@" ;;
  serve) shift; serve "$@" ;;
  test) build; dotnet test tests/HrTests ;;
  *) echo "usage: $0 build | start [data.sql ...] | serve [data.sql ...] | test" >&2; exit 2 ;;
esac
