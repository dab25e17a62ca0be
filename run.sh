#!/usr/bin/env bash
# Starts the site: fastcgi-mono-server4 (Mono's ASP.NET host) behind nginx on 127.0.0.1.
# Usage: ./run.sh [port] [site folder]   (defaults 8080 and web/); build first with `dotnet build PelroDor.csproj`.
set -e
port=${1:-8080}
site=$(cd "${2:-$(dirname "$0")/web}" && pwd)
run=$(mktemp -d)
[ -f "$site/App_Data/PelroDor.db" ] || sqlite3 "$site/App_Data/PelroDor.db" < "$site/App_Data/schema.sql"
mkdir -p "$run/temp"
cat > "$run/nginx.conf" <<CONF
$([ "$(id -u)" = 0 ] && echo "user root;")
worker_processes 1;
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_body_temp_path $run/temp/body;
  fastcgi_temp_path $run/temp/fastcgi;
  proxy_temp_path $run/temp/proxy;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      fastcgi_pass 127.0.0.1:$((port + 1));
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param HTTP_HOST \$http_host;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) &
mono_pid=$!
nginx -c "$run/nginx.conf" &
nginx_pid=$!
trap 'kill $nginx_pid $mono_pid 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait
