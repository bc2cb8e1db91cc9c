#!/bin/bash
# Builds and starts the stand-in server for the two web services (stubs/Servicios) in the
# background, waits until it listens on 127.0.0.1:8085 and prints its process id.
set -e
RAIZ="$(cd "$(dirname "$0")/.." && pwd)"
dotnet build -v q -nologo "$RAIZ/stubs/Servicios/Servicios.csproj" >&2
mono "$RAIZ/stubs/Servicios/bin/Debug/net48/Servicios.exe" >/dev/null 2>&1 </dev/null &
PID=$!
for i in $(seq 1 30); do
  (exec 3<>/dev/tcp/127.0.0.1/8085) 2>/dev/null && break
  sleep 1
done
echo $PID
