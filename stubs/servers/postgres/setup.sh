#!/usr/bin/env bash
# Test infrastructure for the ODBC database type of the Database Lookup rule (Rules/Validate/Field/Database/Odbc):
# starts the local PostgreSQL cluster, creates the role misaro (password misaro), the database misaro with the
# tables customers and regions, and registers the system DSN MisaRoCustomers (unixODBC, /etc/odbc.ini) with
# Debian's "PostgreSQL Unicode" driver on 127.0.0.1. Needs root and the packages postgresql, unixodbc and
# odbc-postgresql. Safe to run again: the role's password, the data and the DSN are put back as they are here.
set -euo pipefail
DSN=MisaRoCustomers DB=misaro ROLE=misaro PASSWORD=misaro

read -r VER CLUSTER PORT STATUS < <(pg_lsclusters -h | awk '{print $1, $2, $3, $4; exit}')
[ -n "${VER:-}" ] || { echo "no PostgreSQL cluster" >&2; exit 1; }
[ "$STATUS" = online ] || pg_ctlcluster "$VER" "$CLUSTER" start
as_postgres() { runuser -u postgres -- psql -p "$PORT" -v ON_ERROR_STOP=1 -qAt "$@"; }
as_postgres -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$ROLE') THEN CREATE ROLE $ROLE LOGIN; END IF; END \$\$;" \
	-c "ALTER ROLE $ROLE LOGIN PASSWORD '$PASSWORD';"
[ "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = '$DB'")" = 1 ] || as_postgres -c "CREATE DATABASE $DB OWNER $ROLE;"

PGPASSWORD=$PASSWORD psql -h 127.0.0.1 -p "$PORT" -U "$ROLE" -d "$DB" -v ON_ERROR_STOP=1 -q <<'SQL'
SET client_min_messages = warning;
DROP TABLE IF EXISTS customers, regions;
CREATE TABLE customers (number integer PRIMARY KEY, name varchar(40) NOT NULL, street varchar(40),
	postcode varchar(10), city varchar(40), country varchar(2), email varchar(60), since date);
INSERT INTO customers VALUES
	(1001, 'Abbott Hardware', '12 King Street', '2000', 'Sydney', 'AU', 'orders@abbott.example', '2019-03-01'),
	(1002, 'Brennan Bakery', '4 Mill Lane', '3000', 'Melbourne', 'AU', 'info@brennan.example', '2020-07-15'),
	(1003, 'Castle Print', '87 High Street', '4000', 'Brisbane', 'AU', 'print@castle.example', '2018-11-30'),
	(1004, 'Dunmore Dairy', '3 Harbour Road', '6000', 'Perth', 'AU', 'sales@dunmore.example', '2021-01-04'),
	(1005, 'Elm Street Books', '21 Elm Street', '2000', 'Sydney', 'AU', 'books@elm.example', '2022-05-20'),
	(2001, 'Fairview Farms', '9 Quay Street', '1010', 'Auckland', 'NZ', 'hello@fairview.example', '2023-09-12');
CREATE TABLE regions (postcode_from varchar(4) NOT NULL, postcode_to varchar(4) NOT NULL, region varchar(40));
INSERT INTO regions VALUES ('2000', '2999', 'New South Wales'), ('3000', '3999', 'Victoria'),
	('4000', '4999', 'Queensland'), ('6000', '6797', 'Western Australia');
SQL

TEMPLATE=$(mktemp)
trap 'rm -f "$TEMPLATE"' EXIT
cat >"$TEMPLATE" <<INI
[$DSN]
Description=MisaRo test customers (local PostgreSQL)
Driver=PostgreSQL Unicode
Servername=127.0.0.1
Port=$PORT
Database=$DB
INI
odbcinst -u -s -l -n "$DSN" >/dev/null 2>&1 || true
odbcinst -i -s -l -f "$TEMPLATE" >/dev/null
echo "PostgreSQL $VER/$CLUSTER on 127.0.0.1:$PORT, DSN $DSN (user $ROLE, password $PASSWORD)"
