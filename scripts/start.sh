#!/usr/bin/env bash
# Instala o que falta, sobe o PostgreSQL, cria ou atualiza o banco core, compila e sobe o site em http://127.0.0.1:8080/
# Para parar: scripts/start.sh stop
source "$(dirname "$0")/common.sh"
if [ "${1:-}" = stop ]; then parar "$raiz/.run"; exit 0; fi
"$raiz/scripts/install.sh"
banco core
compilar
site "$raiz/src" 8080 9000 "$raiz/.run"
echo "CORE BackOffice em http://127.0.0.1:8080/ (usuário admin, senha admin)"
