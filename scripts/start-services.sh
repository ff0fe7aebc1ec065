#!/usr/bin/env bash
# Starts what the programs and the tests use on this machine: Xvfb on :99, MariaDB on
# 127.0.0.1 with the database and user of Paie's App.config, and the SMTP sink of the e-mailer.
# Run as root. Every step does nothing when its part is already there.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! xdpyinfo -display :99 >/dev/null 2>&1 && ! pgrep -f "Xvfb :99" >/dev/null; then
  (Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &)
fi
sleep 1

# MariaDB: the init script when it works (no systemd needed), else mysqld_safe in the background.
mariadb_up() { mysqladmin --silent ping >/dev/null 2>&1; }
if ! mariadb_up; then
  if ! service mariadb start >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    nohup setsid mysqld_safe >/tmp/paie-mariadb.log 2>&1 </dev/null &
  fi
  for _ in $(seq 1 120); do
    if mariadb_up; then
      break
    fi
    sleep 0.5
  done
fi
if ! mariadb_up; then
  echo "start-services: MariaDB does not answer" >&2
  exit 1
fi
# The database, its user (as in 004_Paie/App.config) and the schema.
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS paie CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'paie'@'127.0.0.1' IDENTIFIED BY 'paie';
CREATE USER IF NOT EXISTS 'paie'@'localhost' IDENTIFIED BY 'paie';
GRANT ALL PRIVILEGES ON paie.* TO 'paie'@'127.0.0.1';
GRANT ALL PRIVILEGES ON paie.* TO 'paie'@'localhost';
SQL
mysql -uroot paie <004_Paie/sql/schema.sql

bash scripts/start-smtp-sink.sh
