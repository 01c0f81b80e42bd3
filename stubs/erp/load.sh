#!/bin/sh
# Stand-in ERP database loader: creates the database if missing and (re)loads stubs/erp/*.sql in name order.
# Same values as the default ErpStandIn.ConnectionString (127.0.0.1:5432, erp_standin, postgres/postgres);
# the PostgreSQL server must be running (pg_ctlcluster 15 main start).
set -e
DIR=$(cd "$(dirname "$0")" && pwd)
PORT=5432
DB=${ERP_DB:-erp_standin}
export PGCLIENTENCODING=UTF8 PGOPTIONS="-c client_min_messages=warning"

pg()
{
    if [ "$(id -un)" = postgres ]; then
        (cd / && psql -X -q -p "$PORT" -v ON_ERROR_STOP=1 "$@")
    else
        (cd / && runuser -u postgres -- psql -X -q -p "$PORT" -v ON_ERROR_STOP=1 "$@")
    fi
}

pg -d postgres -c "ALTER USER postgres PASSWORD 'postgres'"
if [ "$(pg -d postgres -tA -c "SELECT 1 FROM pg_database WHERE datname = '$DB'")" != 1 ]; then
    pg -d postgres -c "CREATE DATABASE $DB ENCODING 'UTF8' TEMPLATE template0"
fi
for f in "$DIR"/*.sql; do
    echo "loading $(basename "$f")"
    pg -d "$DB" < "$f"
done
