#!/usr/bin/env bash
# Installs PostgreSQL where missing, starts it and makes the netdisk role and database afresh from schema.sql. Runs as root.
set -e
cd "$(dirname "$0")"
if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql
fi
v=$(ls /usr/lib/postgresql | sort -V | tail -n 1)
pg_lsclusters -h | grep -q "^$v main " || pg_createcluster "$v" main
pg_ctlcluster "$v" main status >/dev/null || pg_ctlcluster "$v" main start
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DROP DATABASE IF EXISTS netdisk WITH (FORCE);
DROP ROLE IF EXISTS netdisk;
CREATE ROLE netdisk LOGIN PASSWORD 'netdisk';
CREATE DATABASE netdisk OWNER netdisk;
SQL
PGPASSWORD=netdisk psql -q -h localhost -U netdisk -d netdisk -v ON_ERROR_STOP=1 -f schema.sql
