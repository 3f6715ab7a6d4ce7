#!/usr/bin/env bash
# Starts PostgreSQL and, where the database is missing (or with --fresh), creates it from db/schema.sql.
set -euo pipefail
cd "$(dirname "$0")"
pg_ctlcluster 15 main start 2>/dev/null || true
psql_as_postgres() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt $*"; }
if [ "${1:-}" = "--fresh" ]; then
  psql_as_postgres "-c 'DROP DATABASE IF EXISTS media08 WITH (FORCE)'"
fi
if [ -z "$(psql_as_postgres "-c \"SELECT 1 FROM pg_roles WHERE rolname='media'\"")" ]; then
  psql_as_postgres "-c \"CREATE ROLE media LOGIN PASSWORD 'media'\""
fi
if [ -z "$(psql_as_postgres "-c \"SELECT 1 FROM pg_database WHERE datname='media08'\"")" ]; then
  psql_as_postgres "-c 'CREATE DATABASE media08 OWNER media'"
  PGPASSWORD=media psql -v ON_ERROR_STOP=1 -q -h localhost -U media -d media08 -f schema.sql
fi
