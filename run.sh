#!/usr/bin/env bash
# ./run.sh       installs what is missing (Debian: Mono with Windows Forms, Xvfb, MariaDB), builds,
#                starts MariaDB with db/schema.sql and the feed stand-in stubs/feed_server.py, writes
#                a preferences file pointing at them where none exists, and starts SolveLia Reader
#                on $DISPLAY, or under Xvfb where there is none.
# ./run.sh test  the same install, MariaDB and stand-in, then builds and runs every test.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
FEED_PORT=8765

PACKAGES="mono-devel libmono-system-windows-forms4.0-cil xvfb xauth mariadb-server"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PACKAGES >/dev/null
fi

mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
DATABASE=solvelia
[ "${1:-}" = test ] && DATABASE=solvelia_test
mysql -e "CREATE DATABASE IF NOT EXISTS $DATABASE;
    CREATE USER IF NOT EXISTS 'solvelia'@'localhost' IDENTIFIED BY 'solvelia';
    GRANT ALL ON $DATABASE.* TO 'solvelia'@'localhost';"
mysql "$DATABASE" < db/schema.sql

# The program's feed requests go to the stand-in through this setting; only the program and the
# tests get it, so dotnet's package restore does not go through the stand-in.
PROXY=http_proxy=http://127.0.0.1:$FEED_PORT
start_feed() {
    python3 stubs/feed_server.py --port $FEED_PORT --key "$1" --games "$2" 2>/dev/null &
    trap "kill $! 2>/dev/null" EXIT
}

if [ "${1:-}" = test ]; then
    export FEED_GAMES=$(mktemp)
    start_feed test-key "$FEED_GAMES"
    dotnet build tests/SolveLia.Tests.csproj -nologo -v q
    OUT=tests/bin/Debug/net48
    cp "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net48/* $OUT/
    env $PROXY xvfb-run -a mono $OUT/xunit.console.exe $OUT/SolveLia.Tests.dll -noshadow
    exit
fi

dotnet build src/SolveLia.csproj -nologo -v q
OUT=src/bin/Debug/net48
[ -f stubs/games.json ] || echo '[]' > stubs/games.json
start_feed local-key stubs/games.json
[ -f $OUT/preferences.txt ] || printf '%s\n' MySQLServer=localhost MySQLPort=3306 DatabaseName=$DATABASE \
    MySQLUserid=solvelia MySQLPassword=solvelia apiKey=local-key > $OUT/preferences.txt
if [ -n "${DISPLAY:-}" ]; then env $PROXY mono $OUT/SolveLia.exe; else env $PROXY xvfb-run -a mono $OUT/SolveLia.exe; fi
