#!/usr/bin/env bash
# Builds the module, then serves src/ with fastcgi-mono-server4 behind nginx on 127.0.0.1:${PORT:-8080}.
# Ctrl-C stops both; "./start.sh stop" stops a copy running in the background. NO_BUILD=1 skips the build.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
RUN=${TMPDIR:-/tmp}/welririx-$PORT

stop() {
	for p in "$RUN"/*.pid; do
		[ -f "$p" ] && kill "$(cat "$p" 2>/dev/null)" 2>/dev/null || true
		rm -f "$p"
	done
}

if [ "${1:-}" = stop ]; then
	stop
	exit 0
fi

if [ "${NO_BUILD:-}" != 1 ]; then
	dotnet build Welririx.sln -nologo -v q
fi

mkdir -p "$RUN"
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
	access_log off;
	client_body_temp_path $RUN/body;
	fastcgi_temp_path $RUN/fastcgi;
	proxy_temp_path $RUN/proxy;
	uwsgi_temp_path $RUN/uwsgi;
	scgi_temp_path $RUN/scgi;
	server {
		listen 127.0.0.1:$PORT;
		root $ROOT/src;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_index Default.aspx;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO "";
			fastcgi_pass 127.0.0.1:$FCGI_PORT;
		}
	}
}
CONF

trap 'stop; exit 0' INT TERM
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf" &
echo $! > "$RUN/nginx-main.pid"
echo "Address module: http://127.0.0.1:$PORT/Default.aspx"
wait
