#!/usr/bin/env bash
# Installs and starts PostgreSQL where needed, then creates the chinook database afresh from App_Data/Chinook.sql.
set -euo pipefail
cd "$(dirname "$0")"
command -v pg_ctlcluster >/dev/null || { apt-get update -q && apt-get install -y -q postgresql; }
cluster=$(pg_lsclusters -h | head -n 1)
[ -n "$cluster" ] || { pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -n 1)" main; cluster=$(pg_lsclusters -h | head -n 1); }
set -- $cluster
[ "$4" = online ] || pg_ctlcluster "$1" "$2" start
sql() { su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 $*"; }
sql "-c 'DROP DATABASE IF EXISTS chinook WITH (FORCE)' -c 'DROP ROLE IF EXISTS chinook' -c \"CREATE ROLE chinook LOGIN PASSWORD 'chinook'\" -c 'CREATE DATABASE chinook OWNER chinook'"
PGPASSWORD=chinook psql -q -v ON_ERROR_STOP=1 -h localhost -U chinook -d chinook -f SilverlightApplication3.Web/App_Data/Chinook.sql
