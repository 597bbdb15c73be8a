#!/bin/bash
set -e
DB=${1:?usage: db/create.sh DBNAME}
cd "$(dirname "$0")"
export PGOPTIONS=--client-min-messages=warning
sql() { su postgres -c "psql -q -v ON_ERROR_STOP=1 -c \"$1\""; }
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='uid08029b'\"" | grep -q 1 ||
  sql "CREATE ROLE uid08029b LOGIN PASSWORD 'uid08029b'"
sql "DROP DATABASE IF EXISTS $DB WITH (FORCE)"
sql "CREATE DATABASE $DB OWNER uid08029b ENCODING 'UTF8' TEMPLATE template0"
for f in schema.sql seed.sql; do
  PGPASSWORD=uid08029b PGCLIENTENCODING=UTF8 psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U uid08029b -d "$DB" -f $f
done
