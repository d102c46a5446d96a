#!/usr/bin/env bash
# Starts a throwaway PostgreSQL cluster on localhost:55432 (trust on loopback, data in a temporary
# folder), recreates the database webfront and loads db/schema.sql. A cluster already up is reused.
set -euo pipefail
cd "$(dirname "$0")"
PORT=55432
DATA=${TMPDIR:-/tmp}/webfront-pg

bindir() {
  local i
  i=$(command -v initdb || ls /usr/lib/postgresql/*/bin/initdb 2>/dev/null | sort -V | tail -n 1 || true)
  [ -z "$i" ] || dirname "$(readlink -f "$i")"
}
PGBIN=$(bindir)
if [ ! -x "$PGBIN/initdb" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
  PGBIN=$(bindir)
fi

# initdb refuses root: as root the cluster runs as the postgres user.
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if ! "$PGBIN/pg_isready" -q -h localhost -p $PORT; then
  rm -rf "$DATA"
  mkdir -p "$DATA"
  [ "$(id -u)" = 0 ] && chown postgres: "$DATA"
  as_pg "$PGBIN/initdb" -D "$DATA" -U postgres -A trust >/dev/null
  as_pg "$PGBIN/pg_ctl" -D "$DATA" -l "$DATA/log" -w \
    -o "-p $PORT -c listen_addresses=localhost -k $DATA" start >/dev/null
fi

psql() { PGOPTIONS="-c client_min_messages=warning" "$PGBIN/psql" -q -h localhost -p $PORT -U postgres -v ON_ERROR_STOP=1 "$@"; }
psql -d postgres -c 'DROP DATABASE IF EXISTS webfront WITH (FORCE)' -c 'CREATE DATABASE webfront'
psql -d webfront -f schema.sql
echo "PostgreSQL on localhost:$PORT, database webfront ready"
