#!/usr/bin/env bash
# Installs what the application needs on a Debian machine (run as root), starts MariaDB and
# creates the database, its user and, in an empty database, the schema and seed rows.
set -euo pipefail
cd "$(dirname "$0")"

need=()
for pkg in mono-complete mono-fastcgi-server4 nginx-light mariadb-server; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi

if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start || (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi

mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS quarador CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'quarador'@'localhost' IDENTIFIED BY 'quarador';
CREATE USER IF NOT EXISTS 'quarador'@'127.0.0.1' IDENTIFIED BY 'quarador';
GRANT ALL ON quarador.* TO 'quarador'@'localhost';
GRANT ALL ON quarador.* TO 'quarador'@'127.0.0.1';
SQL

if [ "$(mysql -N -e "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'quarador'")" = "0" ]; then
    mysql quarador < db/schema.sql
    mysql quarador < db/seed.sql
fi
