#!/usr/bin/env bash
# Instala o que a máquina não tem: Mono (com Microsoft.Web.Infrastructure), fastcgi-mono-server4, nginx, PostgreSQL, fontes DejaVu.
set -euo pipefail
pacotes="mono-complete libmono-microsoft-web-infrastructure1.0-cil mono-fastcgi-server4 nginx-light postgresql fonts-dejavu-core"
faltam=$(for p in $pacotes; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$faltam" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $faltam
fi
