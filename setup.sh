#!/usr/bin/env bash
# Run as root: installs what the program needs, starts MariaDB, loads the schema and the sample
# records, and registers the ODBC data source "Passport Data". Running it again gives the same state.
set -e
cd "$(dirname "$0")"
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel unixodbc odbc-mariadb mariadb-server xvfb libgdiplus
service mariadb start
mariadb < db/schema.sql
mariadb < db/sample.sql
odbcinst -i -s -l -f db/odbc.ini
