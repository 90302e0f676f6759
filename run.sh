#!/usr/bin/env bash
# Builds and serves noodles: fastcgi-mono-server4 behind nginx on 127.0.0.1.
#   ./run.sh [start]   install what is missing, build, create the database when absent, start
#   ./run.sh stop      stop the site started with the same settings
#   ./run.sh test [F]  start a copy on a fresh database and test ports, run tests/ (those matching
#                      the dotnet test filter F, if given), stop it
# Settings (environment): PORT (8080), FCGI_PORT (9000), NOODLES_DB (noodles/src/App_Data/noodles.db);
# for test: TEST_PORT (18080), TEST_FCGI_PORT (19000).
set -euo pipefail
cd "$(dirname "$0")"
TOP=$(pwd)
ROOT=$TOP/noodles/src
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
export NOODLES_DB=${NOODLES_DB:-$ROOT/App_Data/noodles.db}
RUN=$TOP/.run/$PORT

install() {
    local missing=""
    command -v mono >/dev/null || missing="$missing mono-complete"
    command -v fastcgi-mono-server4 >/dev/null || missing="$missing mono-fastcgi-server4"
    command -v nginx >/dev/null || missing="$missing nginx-light"
    command -v sqlite3 >/dev/null || missing="$missing sqlite3"
    command -v curl >/dev/null || missing="$missing curl"
    if [ -n "$missing" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
    fi
}

stop() {
    for p in nginx fastcgi; do
        [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true
        rm -f "$RUN/$p.pid"
    done
}

start() {
    install
    flock "$TOP/.run.lock" dotnet build "$TOP/noodles.slnx" -nologo -v q
    [ -f "$NOODLES_DB" ] || sqlite3 "$NOODLES_DB" < "$ROOT/App_Data/noodles.sql"
    stop
    mkdir -p "$RUN"
    sed -e "s|@RUN@|$RUN|g" -e "s|@ROOT@|$ROOT|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" \
        "$TOP/nginx.conf" > "$RUN/nginx.conf"
    MONO_IOMAP=all MONO_MANAGED_WATCHER=disabled nohup fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
        > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    nohup nginx -c "$RUN/nginx.conf" > "$RUN/nginx.log" 2>&1 &
    echo $! > "$RUN/nginx.pid"
    for i in $(seq 1 120); do
        curl -sf -o /dev/null "http://127.0.0.1:$PORT/index.aspx" && { echo "noodles: http://127.0.0.1:$PORT/"; return 0; }
        sleep 1
    done
    echo "noodles did not start; see $RUN" >&2
    return 1
}

case "${1:-start}" in
    start) start ;;
    stop) stop ;;
    test)
        export PORT=${TEST_PORT:-18080} FCGI_PORT=${TEST_FCGI_PORT:-19000}
        RUN=$TOP/.run/$PORT
        mkdir -p "$RUN"
        export NOODLES_DB=$RUN/test.db
        rm -f "$NOODLES_DB"
        start
        trap stop EXIT
        flock "$TOP/.run.lock" dotnet build "$TOP/tests/tests.csproj" -nologo -v q
        NOODLES_URL="http://127.0.0.1:$PORT/" dotnet test "$TOP/tests/tests.csproj" -nologo --no-build ${2:+--filter "$2"}
        ;;
    *) echo "usage: $0 [start|stop|test]" >&2; exit 2 ;;
esac
