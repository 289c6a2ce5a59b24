#!/usr/bin/env bash
# Installs and starts PostgreSQL where needed, then creates the chinook database afresh from App_Data/Chinook.sql.
set -euo pipefail
cd "$(dirname "$0")"
command -v pg_ctlcluster >/dev/null || { apt-get update -q && apt-get install -y -q postgresql; }
read -r version cluster port status _ < <(pg_lsclusters -h | head -n 1)
# A cluster that is down leaves no live socket lock; one left from an earlier run would stop the start.
[ "$status" = online ] || { rm -f /var/run/postgresql/.s.PGSQL."$port".lock; pg_ctlcluster "$version" "$cluster" start; }
su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 -c 'DROP DATABASE IF EXISTS chinook WITH (FORCE)' \
  -c 'DROP ROLE IF EXISTS chinook' -c \"CREATE ROLE chinook LOGIN PASSWORD 'chinook'\" -c 'CREATE DATABASE chinook OWNER chinook'"
PGPASSWORD=chinook psql -q -v ON_ERROR_STOP=1 -h localhost -U chinook -d chinook -f SilverlightApplication3.Web/App_Data/Chinook.sql
