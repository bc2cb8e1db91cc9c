#!/bin/bash
# Builds the library and runs its tests on a clean checkout: installs what is missing, starts
# MariaDB and the stand-in server, runs the tests under Xvfb and stops the server.
set -e
RAIZ="$(cd "$(dirname "$0")/.." && pwd)"
bash "$RAIZ/scripts/entorno.sh"
PID=$(bash "$RAIZ/scripts/servicios.sh")
trap 'kill $PID 2>/dev/null' EXIT
xvfb-run -a dotnet test "$RAIZ/tests/PS_Alralix.Tests/PS_Alralix.Tests.csproj" "$@"
