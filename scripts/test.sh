#!/usr/bin/env bash
# Compila e passa os testes contra uma cópia do site na porta 8081, com o banco core_test criado do zero; para tudo no fim.
source "$(dirname "$0")/common.sh"
"$raiz/scripts/install.sh"
banco core_test novo
compilar
web=$(mktemp -d)
run="$web.run"
trap 'parar "$run"; rm -rf "$web" "$run"' EXIT
cp -r "$raiz/src/bin" "$raiz/src/Views" "$raiz/src/Scripts" "$raiz/src/Global.asax" "$web/"
sed 's/Database=core;/Database=core_test;/' "$raiz/src/Web.config" > "$web/Web.config"
site "$web" 8081 9001 "$run"
CORE_URL=http://127.0.0.1:8081 CORE_DB="Host=127.0.0.1;Database=core_test;Username=core;Password=core" CORE_WEB="$web" \
    dotnet test "$raiz/tests/CORE.BackOffice.Tests.csproj" -nologo
