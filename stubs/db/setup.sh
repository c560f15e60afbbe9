#!/usr/bin/env bash
# Local PostgreSQL standing in for the lab's and the order source's SQL Server databases: starts
# this machine's cluster where it is not running, makes anew the role ocs and the databases ocslab
# (the tables of db/ with lab_rows.sql) and ocsorder (order_source.sql), as App.config and the
# AEMP row name them. Running it again starts from the same data.
set -e
cd "$(dirname "$0")/../.."
read -r ver name _ < <(pg_lsclusters -h | head -n 1)
pg_ctlcluster "$ver" "$name" status >/dev/null || pg_ctlcluster "$ver" "$name" start
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
SET client_min_messages = warning;
DROP DATABASE IF EXISTS ocslab WITH (FORCE);
DROP DATABASE IF EXISTS ocsorder WITH (FORCE);
DROP ROLE IF EXISTS ocs;
CREATE ROLE ocs LOGIN PASSWORD 'ocs';
CREATE DATABASE ocslab OWNER ocs;
CREATE DATABASE ocsorder OWNER ocs;
SQL
export PGPASSWORD=ocs
cat db/*.sql stubs/db/lab_rows.sql | psql -q -v ON_ERROR_STOP=1 -h localhost -U ocs -d ocslab
psql -q -v ON_ERROR_STOP=1 -h localhost -U ocs -d ocsorder -f stubs/db/order_source.sql
