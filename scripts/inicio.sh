#!/bin/bash
# Starts the example till: MariaDB with the example data, the stand-in server, and Caja, which
# reads the calls from standard input. Runs on the user's display, or under Xvfb where there is
# none.
set -e
RAIZ="$(cd "$(dirname "$0")/.." && pwd)"
bash "$RAIZ/scripts/entorno.sh" >&2
mariadb --protocol=tcp -h 127.0.0.1 -P 3306 -u alralix -palralix alralix < "$RAIZ/examples/Caja/datos.sql"
dotnet build -v q -nologo "$RAIZ/examples/Caja/Caja.csproj" >&2
PID=$(bash "$RAIZ/scripts/servicios.sh")
trap 'kill $PID 2>/dev/null' EXIT
CAJA="$RAIZ/examples/Caja/bin/Debug/net48/Caja.exe"
if [ -n "$DISPLAY" ]; then
  mono "$CAJA"
else
  xvfb-run -a mono "$CAJA"
fi
