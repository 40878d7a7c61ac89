#!/bin/bash
# Installs what the program and its tests need (Mono, MariaDB, Xvfb, fonts), starts MariaDB when it
# is not running, and gives it the user and the portal schema that frmMain connects to. Safe to run again.
set -e
cd "$(dirname "$0")"
need=""
for pkg in mono-complete mariadb-server xvfb xauth fonts-liberation; do
	dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
done
if [ -n "$need" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
if ! mysqladmin ping >/dev/null 2>&1; then
	mkdir -p /run/mysqld
	chown mysql:mysql /run/mysqld
	(mysqld_safe >/dev/null 2>&1 &)
	for i in $(seq 1 30); do
		mysqladmin ping >/dev/null 2>&1 && break
		sleep 1
	done
fi
mysql <<'SQL'
CREATE USER IF NOT EXISTS 'db_user'@'localhost' IDENTIFIED BY 'YOUR_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO 'db_user'@'localhost';
SQL
mysql < db/portal.sql
