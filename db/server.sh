#!/bin/bash
# Starts the project's MariaDB (data in .mariadb/, git-ignored) when it is not running, and on the
# first start of a database makes it from db/: the tables, the program's database user and the
# account. The stored procedures (db/pdr*.sql) are loaded anew on every call.
# Usage: db/server.sh [database] [--fresh]   (database: postmanagement by default)
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
data="$top/.mariadb"
sock="$data/mysqld.sock"
dbname=${1:-postmanagement}
sql() { mariadb --default-character-set=utf8mb4 --socket="$sock" -uroot "$@"; }

if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --datadir="$data" --user=root --auth-root-authentication-method=socket >"$data/install.log" 2>&1
fi
if ! sql -e "SELECT 1" >/dev/null 2>&1; then
    mariadbd --datadir="$data" --user=root --socket="$sock" --port=3307 --bind-address=127.0.0.1 \
        --pid-file="$data/mariadbd.pid" --log-error="$data/error.log" \
        --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci &
    for i in $(seq 60); do sql -e "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
    sql -e "SELECT 1" >/dev/null
fi

[ "$2" = "--fresh" ] && sql -e "DROP DATABASE IF EXISTS \`$dbname\`"
if [ -z "$(sql -N -e "SHOW DATABASES LIKE '$dbname'")" ]; then
    sql -e "CREATE DATABASE \`$dbname\` CHARACTER SET utf8mb4;
            CREATE USER IF NOT EXISTS 'postapp'@'127.0.0.1' IDENTIFIED BY 'postapp';
            CREATE USER IF NOT EXISTS 'postapp'@'localhost' IDENTIFIED BY 'postapp';
            GRANT ALL ON \`$dbname\`.* TO 'postapp'@'127.0.0.1';
            GRANT ALL ON \`$dbname\`.* TO 'postapp'@'localhost';"
    sql "$dbname" < "$top/db/schema.sql"
    sql "$dbname" < "$top/db/account.sql"
fi
for f in "$top"/db/pdr*.sql; do [ -e "$f" ] && sql "$dbname" < "$f"; done
exit 0
