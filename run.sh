#!/usr/bin/env bash
# The README's commands: ./run.sh setup | test | start
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
DB_USER=zallavo DB_PASS=zallavo
DATABASES="zallavo zallavo_gh zallavo_sh zallavo_sensor"

start_mariadb() {
  if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
    (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
  fi
  mysqladmin ping >/dev/null
}

setup() {
  if ! command -v mono >/dev/null || ! command -v mysqld_safe >/dev/null || ! command -v xvfb-run >/dev/null \
     || ! dpkg -s libgdiplus fonts-wqy-microhei xauth >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth libgdiplus fonts-wqy-microhei mariadb-server
  fi
  # stand-in for the two user32 calls of the full-screen command (src/App.config maps user32.dll to it)
  cc -shared -fPIC -o stubs/user32/libuser32.so stubs/user32/user32.c
  # the code spells one table in upper and lower case
  printf '[mysqld]\nlower_case_table_names=1\ncharacter-set-server=utf8mb4\ncollation-server=utf8mb4_general_ci\n' \
    > /etc/mysql/mariadb.conf.d/99-zallavo.cnf
  # a server that the package started before this setting was written is restarted with it
  if mysqladmin ping >/dev/null 2>&1 && [ "$(mysql -N -e 'select @@lower_case_table_names')" != 1 ]; then
    mysqladmin shutdown; sleep 2
  fi
  start_mariadb
  for db in $DATABASES; do
    mysql -e "CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci"
  done
  mysql -e "CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
            CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASS';
            GRANT ALL ON *.* TO '$DB_USER'@'localhost'; GRANT ALL ON *.* TO '$DB_USER'@'127.0.0.1'; FLUSH PRIVILEGES;"
  # each file names the database it fills (USE ...); name order
  for f in src/Database/*.sql; do
    [ -e "$f" ] && mysql --default-character-set=utf8mb4 < "$f"
  done
  echo "setup done"
}

build() {
  dotnet build tests/Zallavo.Tests/Zallavo.Tests.csproj -nologo -v q
}

run_tests() {
  build
  start_mariadb
  local out=tests/Zallavo.Tests/bin/Debug/net48
  local runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
  local log=$(mktemp)
  set +e
  (cd "$out" && xvfb-run -a mono "$runner" Zallavo.Tests.dll -noshadow -parallel none) 2>&1 | tee "$log"
  local rc=${PIPESTATUS[0]}
  set -e
  local line=$(grep -E 'Total: [0-9]+' "$log" | tail -1)
  local total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
  local errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
  local failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
  local skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
  rm -f "$log"
  if [ -z "$line" ]; then echo "0 passed, 1 failed"; return 1; fi
  failed=$((failed + errors))
  local passed=$((total - failed - skipped))
  if [ "$skipped" -gt 0 ]; then echo "$passed passed, $failed failed, $skipped skipped"; else echo "$passed passed, $failed failed"; fi
  [ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
}

start_services() {
  # the stand-in SOAP services (stubs/FileService) in the background, at the addresses Config.xml names
  local urls=$(sed -n 's:.*<\(udserviceurl\|backupserverurl\)>\(.*\)</\1>.*:\2:p' src/Config.xml)
  dotnet build stubs/FileService/FileService.csproj -nologo -v q
  mkdir -p build/files
  (nohup mono stubs/FileService/bin/Debug/net48/FileService.exe build/files $urls >build/FileService.log 2>&1 &)
}

start() {
  start_mariadb
  start_services
  dotnet build src/Zallavo.csproj -nologo -v q
  cd src/bin/Debug/net48
  if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a mono Zallavo.exe; else exec mono Zallavo.exe; fi
}

case "${1:-}" in
  setup) setup ;;
  test) run_tests ;;
  start) start ;;
  *) echo "usage: $0 setup|test|start"; exit 2 ;;
esac
