#!/usr/bin/env bash
# Builds, tests, starts and stops the console.
#   ./run.sh start   build, create the database gateway when missing, serve src/ on http://127.0.0.1:8080/
#   ./run.sh stop    stop what start started
#   ./run.sh test    build, make a fresh test database, start the console on it, run the tests, stop it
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

# The addresses are those of conf/nginx.conf.
URL=http://$(grep -oP 'listen \K[0-9.:]+' conf/nginx.conf)/
FASTCGI=$(grep -oP 'fastcgi_pass \K[0-9.:]+' conf/nginx.conf)

# Serves src/ through fastcgi-mono-server4 and nginx; their pid, log and temp files go to .run/.
start() {
    stop
    mkdir -p .run/temp
    fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:"$FASTCGI" > .run/fastcgi.log 2>&1 &
    echo $! > .run/fastcgi.pid
    nginx -p "$PWD/.run/" -c "$PWD/conf/nginx.conf"
    for _ in $(seq 60); do
        curl -sf -o /dev/null "${URL}Login.html" && { echo "console on $URL"; return; }
        sleep 1
    done
    echo "the console did not start: see .run/" >&2
    exit 1
}

stop() {
    for f in .run/nginx.pid .run/fastcgi.pid; do
        [ -f $f ] || continue
        pid=$(cat $f)
        kill "$pid" 2>/dev/null || true
        while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
        rm -f $f
    done
}

build() {
    dotnet build src/WebConsole.csproj -nologo -v:q
}

case "${1:-}" in
    build)
        build
        ;;
    start)
        build
        postgres_up
        as_postgres -tc "select 1 from pg_database where datname = 'gateway'" | grep -q 1 || create_database gateway
        start
        ;;
    stop)
        stop
        ;;
    test)
        build
        stop
        postgres_up
        as_postgres -c "drop database if exists gateway_test"
        create_database gateway_test
        export GATEWAY_CONNECTION=$(connection gateway_test) CONSOLE_URL=$URL
        trap stop EXIT
        start
        dotnet test tests/WebConsole.Tests.csproj -nologo
        ;;
    *)
        sed -n '2,4p' "$0"
        exit 2
        ;;
esac
