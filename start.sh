#!/bin/bash
# Starts the SQL Server stand-in (stubs/SqlServer) and the site, until stopped (Ctrl+C or a signal).
# The site is served by Debian's fastcgi-mono-server4 behind nginx: Debian's xsp4 (4.2) does not start
# on Mono 6.8, whose Mono.Security lacks the TLS types it loads.
# Usage: ./start.sh [site-port] [sql-port] [site-root]   (defaults: 8080, 1433, FenroLor/src)
# The site's Web.config must point SelectconnectString at the sql-port.
set -e
cd "$(dirname "$0")"
SITE_PORT=${1:-8080}
SQL_PORT=${2:-1433}
ROOT=$(realpath "${3:-FenroLor/src}")
RUN=$(mktemp -d)
export MONO_IOMAP=all
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM

cat > "$RUN/nginx.conf" <<CONF
$([ "$(id -u)" = 0 ] && echo "user root;")
daemon off;
pid $RUN/nginx.pid;
events {}
http {
	access_log off;
	client_max_body_size 10m;
	server {
		listen 127.0.0.1:$SITE_PORT;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass unix:$RUN/fastcgi.sock;
		}
	}
}
CONF

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$SQL_PORT" &
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=unix:"$RUN/fastcgi.sock" &
nginx -e stderr -p "$RUN" -c "$RUN/nginx.conf" &
echo "Site: http://127.0.0.1:$SITE_PORT/SelectControl.aspx, /WebCombox.aspx, /SelectPage.aspx"
wait
