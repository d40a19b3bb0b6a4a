#!/bin/bash
# Stand-in for the voice-mail server's directory database, reached over ODBC by both replacement
# libraries. Run as root: starts PostgreSQL 15 if needed, makes sure the login role exists, and
# loads schema.sql and samples.sql into a freshly created database unitydirdb. Quiet on success.
set -e
cd "$(dirname "$0")"
export PGOPTIONS="-c client_min_messages=warning"

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
for i in $(seq 1 30); do
    pg_isready -q && break
    sleep 1
done

runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 <<'SQL'
DO $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'tenantadmin') THEN
        CREATE ROLE tenantadmin LOGIN PASSWORD 'tenantpass';
    END IF;
END $$;
DROP DATABASE IF EXISTS unitydirdb WITH (FORCE);
CREATE DATABASE unitydirdb OWNER tenantadmin;
SQL

{ echo 'SET ROLE tenantadmin;'; cat schema.sql samples.sql; } |
    runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -d unitydirdb
