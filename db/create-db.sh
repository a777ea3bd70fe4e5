#!/usr/bin/env bash
# Creates a company database in PostgreSQL from db/*.sql (applied in file-name order), if it is missing or db/ changed.
# usage: bash db/create-db.sh [NAME] [--recreate] [--base-only]   (NAME defaults to $SQLSERVER_DB or Enterprise;
# --base-only applies 00_base.sql alone, for an empty database)
cd "$(dirname "$0")"
name=${SQLSERVER_DB:-Enterprise}; recreate=0; files=$(ls *.sql | sort)
for a in "$@"; do case "$a" in --recreate) recreate=1 ;; --base-only) files=00_base.sql ;; *) name="$a" ;; esac; done
export PGOPTIONS="-c client_min_messages=warning" PGHOST=127.0.0.1 PGPORT=${PGPORT:-5432} PGUSER=${SQLSERVER_USER:-sa} PGPASSWORD=${SQLSERVER_PASSWORD:-Sa_12345}
sum="db/ $(cat $files | sha1sum | cut -c1-40)"
q() { psql -d postgres -v ON_ERROR_STOP=1 -qtAX "$@"; }
lit=${name//\'/\'\'}; ident=${name//\"/\"\"}
have=$(q -c "select coalesce(shobj_description(oid, 'pg_database'), '-') from pg_database where datname = '$lit'") || exit 1
if [ -n "$have" ] && [ "$have" = "$sum" ] && [ $recreate = 0 ]; then exit 0; fi
if [ -n "$have" ]; then q -c "drop database \"$ident\" with (force)" || exit 1; fi
q -c "create database \"$ident\"" || exit 1
for f in $files; do
  psql -d "$name" -v ON_ERROR_STOP=1 -qX --single-transaction -f "$f" >/dev/null || { echo "create-db: $f failed" >&2; q -c "drop database \"$ident\"" ; exit 1; }
done
psql -d postgres -qX -f 00_base.sql >/dev/null 2>&1   # sys.databases for the master catalog
q -c "comment on database \"$ident\" is '$sum'" || exit 1
echo "created database $name from db/"
