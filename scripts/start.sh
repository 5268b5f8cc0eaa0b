#!/bin/bash
# Starts zentatro for a user (as root): PostgreSQL, the database gcm with its schema when missing,
# the build, then fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT (8080 unless set).
set -e
cd "$(dirname "$0")/.."
ROOT=$(pwd)
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
RUN=/tmp/zentatro-$PORT

pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
until pg_isready -h 127.0.0.1 -q; do sleep 1; done
sql() { su postgres -c "psql -tAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'gcm'")" = 1 ] || sql "CREATE ROLE gcm LOGIN PASSWORD 'gcm'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname = 'gcm'")" = 1 ] || sql "CREATE DATABASE gcm OWNER gcm"
PGOPTIONS=--client-min-messages=warning PGPASSWORD=gcm psql -h 127.0.0.1 -U gcm -d gcm -q -v ON_ERROR_STOP=1 -f db/gcm.sql

[ -d node_modules/jquery ] || npm ci --no-audit --no-fund
dotnet build zentatro.slnx -nologo -v q -clp:ErrorsOnly

mkdir -p $RUN
pkill -f "socket=tcp:127.0.0.1:$FASTCGI_PORT" || true
pkill -f "nginx -c $RUN/nginx.conf" || true
sleep 1
nohup fastcgi-mono-server4 /applications=/:$ROOT/src/ /socket=tcp:127.0.0.1:$FASTCGI_PORT > $RUN/fastcgi.log 2>&1 &
cat > $RUN/nginx.conf <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
	include /etc/nginx/mime.types;
	access_log off;
	server {
		listen 127.0.0.1:$PORT;
		root $ROOT/src;
		location / {
			fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
		}
	}
}
CONF
nginx -c $RUN/nginx.conf

# The first request compiles the site: wait for it.
for page in Boletins_Em_Atendimento Registros_Em_Atendimento TB_AUTUACAO_Repeater; do
	for i in $(seq 120); do
		status=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:$PORT/$page.aspx || true)
		[ "$status" = 200 ] && break
		sleep 1
	done
	[ "$status" = 200 ] || { echo "$page.aspx answers $status: see $RUN/fastcgi.log" >&2; exit 1; }
	echo "http://127.0.0.1:$PORT/$page.aspx"
done
