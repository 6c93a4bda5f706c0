#!/usr/bin/env bash
# Installs what a clean machine lacks, starts MariaDB and the FTP server (pyftpdlib) on 127.0.0.1,
# creates the program's and the tests' databases with their user, and loads the schema.
# Safe to run twice.
set -euo pipefail
cd "$(dirname "$0")/.."
sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo

missing=()
for p in mono-complete xvfb xauth mariadb-server python3-pyftpdlib; do
  dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
  $sudo apt-get update -qq
  $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

if ! $sudo mysqladmin ping --silent >/dev/null 2>&1; then
  $sudo service mariadb start >/dev/null
  for _ in $(seq 30); do $sudo mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
for db in lorvador lorvador_test; do
  $sudo mysql -e "CREATE DATABASE IF NOT EXISTS $db CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'lorvador'@'127.0.0.1' IDENTIFIED BY 'lorvador';
    CREATE USER IF NOT EXISTS 'lorvador'@'localhost' IDENTIFIED BY 'lorvador';
    GRANT ALL ON $db.* TO 'lorvador'@'127.0.0.1';
    GRANT ALL ON $db.* TO 'lorvador'@'localhost';"
  $sudo mysql "$db" < db/schema.sql
done

ftp_root=/var/lib/lorvador/ftp
$sudo mkdir -p "$ftp_root/tests"
if ! (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null; then
  $sudo setsid nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u lorvador -P lorvador \
    -d "$ftp_root" -w >/dev/null 2>&1 < /dev/null &
  for _ in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null && break; sleep 1; done
fi
