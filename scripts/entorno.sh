#!/bin/bash
# Installs what a new machine lacks (Mono, libgdiplus, Xvfb, MariaDB), starts MariaDB on
# 127.0.0.1:3306 with a data folder of its own and loads db/esquema.sql. Running it again does
# no harm.
set -e
RAIZ="$(cd "$(dirname "$0")/.." && pwd)"
DATOS="${ALRALIX_BD_DATOS:-/var/tmp/ps_alralix_mariadb}"
ROOT="--protocol=tcp -h 127.0.0.1 -P 3306 -u root"

faltan=""
for p in mono-complete libgdiplus xvfb xauth mariadb-server; do
  dpkg -s "$p" >/dev/null 2>&1 || faltan="$faltan $p"
done
if [ -n "$faltan" ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $faltan
fi

if ! mariadb-admin $ROOT ping >/dev/null 2>&1; then
  if [ ! -d "$DATOS/mysql" ]; then
    mkdir -p "$DATOS"
    mariadb-install-db --user=root --datadir="$DATOS" --auth-root-authentication-method=normal >/dev/null
  fi
  mariadbd --user=root --datadir="$DATOS" --socket="$DATOS/mysqld.sock" --pid-file="$DATOS/mysqld.pid" \
    --bind-address=127.0.0.1 --port=3306 --lower_case_table_names=1 --skip-log-error \
    >"$DATOS/mariadbd.log" 2>&1 &
  for i in $(seq 1 60); do
    mariadb-admin $ROOT ping >/dev/null 2>&1 && break
    sleep 1
  done
fi

mariadb $ROOT <<SQL
CREATE DATABASE IF NOT EXISTS alralix;
CREATE USER IF NOT EXISTS 'alralix'@'127.0.0.1' IDENTIFIED BY 'alralix';
CREATE USER IF NOT EXISTS 'alralix'@'localhost' IDENTIFIED BY 'alralix';
GRANT ALL ON alralix.* TO 'alralix'@'127.0.0.1';
GRANT ALL ON alralix.* TO 'alralix'@'localhost';
SQL
mariadb $ROOT alralix < "$RAIZ/db/esquema.sql"
