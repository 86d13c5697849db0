#!/bin/sh
# Starts the local PostgreSQL 15 (the project's stand-in for SQL Server) on 127.0.0.1:5432 and
# creates the project's role. Run as root; safe to run again.
# Environment: PGPORT (5432), PGROLE/PGPASS (tsz/tsz), PGDATA (own data directory
# instead of the Debian cluster 15/main).
#   role tsz / password tsz (superuser of this local server); the databases are created by the project's own
#   BcDBUpdates.ErzeugeNeueDB (the programs' database TSZ, see README; the tests make their own).
set -e
PGVER=15
PGPORT=${PGPORT:-5432}
PGROLE=${PGROLE:-tsz}
PGPASS=${PGPASS:-tsz}
BIN=/usr/lib/postgresql/$PGVER/bin

psql_su() { su postgres -s /bin/sh -c "psql -h $SOCK -p $PGPORT -v ON_ERROR_STOP=1 -qAt $*"; }

if [ -z "$PGDATA" ] && command -v pg_ctlcluster >/dev/null 2>&1 && [ -d /etc/postgresql/$PGVER/main ]; then
  SOCK=/var/run/postgresql
  pg_ctlcluster $PGVER main status >/dev/null 2>&1 || pg_ctlcluster $PGVER main start
else
  # no Debian cluster (or PGDATA given): own data directory
  DATA=${PGDATA:-/tmp/tsz-pgdata}
  SOCK=/tmp
  if [ ! -f "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA"; chown postgres "$DATA"
    su postgres -s /bin/sh -c "$BIN/initdb -D $DATA -A trust -E UTF8 >/dev/null"
  fi
  su postgres -s /bin/sh -c "$BIN/pg_ctl -D $DATA status >/dev/null 2>&1 || $BIN/pg_ctl -D $DATA -l $DATA/log -o '-h 127.0.0.1 -p $PGPORT -k /tmp' -w start >/dev/null"
fi

# wait until it accepts connections
i=0
until su postgres -s /bin/sh -c "$BIN/pg_isready -h 127.0.0.1 -p $PGPORT -q"; do
  i=$((i+1)); [ $i -gt 30 ] && { echo "PostgreSQL does not start" >&2; exit 1; }; sleep 1
done

if [ "$(psql_su -c "\"SELECT 1 FROM pg_roles WHERE rolname='$PGROLE'\"")" != "1" ]; then
  psql_su -c "\"CREATE ROLE $PGROLE LOGIN CREATEDB CREATEROLE PASSWORD '$PGPASS'\""
fi
# superuser on this local server: DROP DATABASE ... WITH (FORCE) of the tests may have to end an autovacuum worker
psql_su -c "\"ALTER ROLE $PGROLE SUPERUSER\""
echo "PostgreSQL $PGVER up on 127.0.0.1:$PGPORT (role $PGROLE)"
