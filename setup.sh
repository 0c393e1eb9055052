#!/bin/sh
# Prepares this machine (as root) for the clinic's software: Debian's packages, PostgreSQL with
# database "clinica" made anew from the schema, and ODBC DSN "clinica". Safe to run again.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
PAQUETES="mono-complete unixodbc odbc-postgresql postgresql xvfb xauth libgdiplus chromium mono-fastcgi-server4 nginx-light locales curl iproute2"
if ! dpkg -s $PAQUETES >/dev/null 2>&1; then
    apt-get update
    apt-get install -y $PAQUETES
fi
# The clinic's programs run with LANG=es_ES.UTF-8.
if ! locale -a | grep -qx es_ES.utf8; then
    sed -i 's/^# *es_ES.UTF-8/es_ES.UTF-8/' /etc/locale.gen
    locale-gen
fi

pg_ctlcluster --skip-systemctl-redirect $(ls /etc/postgresql) main start 2>/dev/null || true
until pg_isready -q -h localhost; do sleep 1; done
su postgres -c "psql -q -c \"alter user postgres password 'CHANGE_ME'\""
su postgres -c "dropdb --if-exists clinica && createdb clinica"
su postgres -c "psql -q -v ON_ERROR_STOP=1 -d clinica" < 003_ClassLibraryClinica/clinica.sql

cat > /etc/odbc.ini <<'INI'
[clinica]
Driver = PostgreSQL Unicode
Servername = localhost
Port = 5432
Database = clinica
INI
