#!/usr/bin/env bash
# Builds, tests, starts and stops the console.
#   ./run.sh test    build, load the schema into a fresh test database, run the tests
#   ./run.sh build   build src/ into src/bin/ (and the front-end packages into src/node_modules/)
set -euo pipefail
cd "$(dirname "$0")"

DB_USER=gateway
DB_PASSWORD=gateway

connection() {
    echo "Host=127.0.0.1;Port=5432;Database=$1;Username=$DB_USER;Password=$DB_PASSWORD"
}

as_postgres() {
    runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q "$@"
}

# Starts PostgreSQL when it is down, and makes the role of the console.
postgres_up() {
    pg_lsclusters -h | grep -q ' online ' || pg_ctlcluster 15 main start
    as_postgres -tc "select 1 from pg_roles where rolname = '$DB_USER'" | grep -q 1 ||
        as_postgres -c "create role $DB_USER login password '$DB_PASSWORD'; grant pg_read_all_stats to $DB_USER"
}

# Creates database $1 with the schema and the seed.
create_database() {
    as_postgres -c "create database $1 owner $DB_USER"
    for f in sql/schema.sql sql/seed.sql; do
        PGPASSWORD=$DB_PASSWORD psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U $DB_USER -d "$1" -f "$f"
    done
}

build() {
    dotnet build src/WebConsole.csproj -nologo -v:q
}

case "${1:-}" in
    build)
        build
        ;;
    test)
        build
        postgres_up
        as_postgres -c "drop database if exists gateway_test"
        create_database gateway_test
        export GATEWAY_CONNECTION=$(connection gateway_test)
        dotnet test tests/WebConsole.Tests.csproj -nologo
        ;;
    *)
        sed -n '2,4p' "$0"
        exit 2
        ;;
esac
