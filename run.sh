#!/usr/bin/env bash
# Serves the site at http://127.0.0.1:8080/HoldingPortfolio.aspx until stopped:
# nginx passes every request to fastcgi-mono-server4, which compiles the site at its first request.
set -eu
root=$(cd "$(dirname "$0")/src" && pwd)
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:8080;
        root $root;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:9000 &
mono=$!
trap 'kill $mono; nginx -c "$run/nginx.conf" -s stop 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit' INT TERM
nginx -c "$run/nginx.conf"
echo "Serving http://127.0.0.1:8080/HoldingPortfolio.aspx"
wait $mono
