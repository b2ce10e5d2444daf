#!/usr/bin/env bash
# Starts MariaDB when it is not running, then creates the reader's database, user and tables.
set -e
cd "$(dirname "$0")"
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
mariadb < src/setup.sql
mariadb superticker < src/schema.sql
mariadb superticker < stubs/BLSoft/blsoft.sql
