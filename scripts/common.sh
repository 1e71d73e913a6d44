#!/usr/bin/env bash
# Funções de start.sh e test.sh: banco, build e site (fastcgi-mono-server4 atrás do nginx).
set -euo pipefail
raiz=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)

# banco NOME [novo]: sobe o PostgreSQL, cria o usuário core e o banco NOME (do zero com "novo") e aplica db/core.sql
banco() {
    pg_ctlcluster 15 main start 2>/dev/null || true
    su postgres -c "psql -q -tc \"select 1 from pg_roles where rolname = 'core'\" | grep -q 1 || psql -q -c \"create role core login password 'core'\""
    [ "${2:-}" = novo ] && su postgres -c "dropdb --if-exists $1"
    su postgres -c "psql -q -tc \"select 1 from pg_database where datname = '$1'\" | grep -q 1 || createdb -O core $1"
    PGPASSWORD=core psql -q -h 127.0.0.1 -U core -d "$1" -v ON_ERROR_STOP=1 -f "$raiz/db/core.sql" >/dev/null
}

compilar() {
    dotnet build "$raiz/src/CORE.BackOffice.UI.csproj" -nologo -v q
}

# site RAIZ_WEB PORTA_HTTP PORTA_FASTCGI PASTA_RUN: sobe fastcgi-mono-server4 e nginx, deixando os pids em PASTA_RUN
site() {
    local web=$1 http=$2 fcgi=$3 run=$4
    parar "$run"
    mkdir -p "$run"
    cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $run/nginx-access.log;
  client_body_temp_path $run/body; proxy_temp_path $run/proxy; fastcgi_temp_path $run/fastcgi;
  uwsgi_temp_path $run/uwsgi; scgi_temp_path $run/scgi;
  client_max_body_size 20m;
  server { listen 127.0.0.1:$http; root $web;
    # App_Data (documentos enviados, e-mails) não é servida, como no IIS; o Mono a serviria
    location ~* ^/app_data/ { return 404; }
    location / { fastcgi_pass 127.0.0.1:$fcgi; include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_param PATH_INFO ""; } }
}
CONF
    nohup fastcgi-mono-server4 /applications=/:"$web"/ /socket=tcp:127.0.0.1:"$fcgi" > "$run/fastcgi.log" 2>&1 &
    echo $! > "$run/fastcgi.pid"
    nginx -c "$run/nginx.conf" -p "$run"
    # a primeira requisição compila as views: espera o site responder
    for _ in $(seq 60); do curl -sf -o /dev/null "http://127.0.0.1:$http/Login" && return 0; sleep 1; done
    echo "o site não respondeu em 127.0.0.1:$http (veja $run/fastcgi.log)" >&2
    return 1
}

parar() {
    for pid in "$1/nginx.pid" "$1/fastcgi.pid"; do
        [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null || true
        rm -f "$pid"
    done
    sleep 1
}
