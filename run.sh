#!/usr/bin/env bash
# Builds, makes the database when missing, serves http://127.0.0.1:8080 until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
mkdir -p src/Images
[ -f src/App_Data/University_Hub.db ] || sqlite3 src/App_Data/University_Hub.db < src/App_Data/schema.sql
t=$(mktemp -d)
cat > $t/nginx.conf <<EOF
daemon off; pid $t/pid; error_log $t/error.log;
events {}
http { client_body_temp_path $t; fastcgi_temp_path $t; access_log off;
  server { listen 127.0.0.1:8080; root $PWD/src;
    location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:9000; } } }
EOF
fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -c $t/nginx.conf
