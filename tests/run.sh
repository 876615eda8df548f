#!/usr/bin/env bash
# Builds and runs every test. Starts MariaDB when it is not running and loads the test database
# (tests/testdb.sql) afresh; the tests find it through DATAMANAGEMENT_TEST_DB.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! mariadb-admin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 60); do mariadb-admin ping --silent 2>/dev/null && break; sleep 1; done
fi
mariadb < tests/testdb.sql
export DATAMANAGEMENT_TEST_DB="${DATAMANAGEMENT_TEST_DB:-Server=localhost;Database=datamanagement_test;User ID=dm_test;Password=dm_test}"
xvfb-run -a dotnet test DataManagement.sln
