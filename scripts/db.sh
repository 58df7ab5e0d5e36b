#!/bin/bash
# Starts MariaDB on 127.0.0.1:3306 (data in .db-data) unless it already answers, then reloads db/*.sql
# into fresh databases (with "keep": only when they are not there yet).
set -e
repo="$(cd "$(dirname "$0")/.." && pwd)"
data="$repo/.db-data"
sql() { mariadb -h127.0.0.1 -uroot --default-character-set=utf8mb4 "$@"; }

if ! sql -e 'select 1' >/dev/null 2>&1; then
  if [ ! -d "$data/mysql" ]; then
    mariadb-install-db --no-defaults --user=root --datadir="$data" --auth-root-authentication-method=normal \
      --lower-case-table-names=1 >/dev/null
  fi
  nohup mariadbd --no-defaults --user=root --datadir="$data" --lower-case-table-names=1 \
    --bind-address=127.0.0.1 --port=3306 --socket="$data/mysqld.sock" --pid-file="$data/mysqld.pid" \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >"$data/server.log" 2>&1 &
  for i in $(seq 60); do
    sql -e 'select 1' >/dev/null 2>&1 && break
    sleep 1
  done
  sql -e 'select 1' >/dev/null
fi

# "keep" (the start): databases already loaded stay as they are.
if [ "${1:-}" = keep ] && sql -e "use HXErp" >/dev/null 2>&1; then
  exit 0
fi
for d in HXErp HX_TELDERIXFile HXErp_K3; do
  sql -e "DROP DATABASE IF EXISTS $d; CREATE DATABASE $d CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
done
for f in "$repo"/db/*.sql; do
  sql < "$f"
done
