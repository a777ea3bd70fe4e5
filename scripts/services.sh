#!/usr/bin/env bash
# start: PostgreSQL 15, the SQL login, the company database (from db/) and the SQL Server stand-in on 127.0.0.1.
# stop: stops what start started, once every start has had its stop (runs may overlap). Settings: SQLSERVER_PORT (1433), SQLSERVER_DB (Enterprise),
# SQLSERVER_USER (sa), SQLSERVER_PASSWORD (Sa_12345), SQLSERVER_EMPTY_DBS (nateA: empty databases 003 opens; its reference
# database public is made from db/ like a company database),
# SQLSERVER_VERBOSE (1: the stand-in logs every request to /tmp/enterprise-services/sqlserver.log).
cd "$(dirname "$0")/.."
export SQLSERVER_PORT=${SQLSERVER_PORT:-1433} SQLSERVER_DB=${SQLSERVER_DB:-Enterprise}
export SQLSERVER_USER=${SQLSERVER_USER:-sa} SQLSERVER_PASSWORD=${SQLSERVER_PASSWORD:-Sa_12345}
state=/tmp/enterprise-services; mkdir -p $state
dll=stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll

listening() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
pg_online() { pg_lsclusters -h 2>/dev/null | awk '$1==15 && $2=="main" {print $4}' | grep -q online; }

start() {
  if ! pg_lsclusters -h 2>/dev/null | awk '$1==15 && $2=="main"' | grep -q .; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql-15 >/dev/null || { echo "services: cannot install PostgreSQL 15" >&2; return 1; }
  fi
  if ! pg_online; then
    pg_ctlcluster 15 main start 9>&- || { echo "services: PostgreSQL did not start" >&2; return 1; }
    touch $state/pg-started
  fi
  for i in $(seq 1 60); do listening 5432 && break; sleep 0.5; done
  pass=${SQLSERVER_PASSWORD//\'/\'\'}
  runuser -u postgres -- psql -qtAX -c "select 1 from pg_roles where rolname = '$SQLSERVER_USER'" | grep -q 1 ||
    runuser -u postgres -- psql -qX -c "create role \"$SQLSERVER_USER\" login superuser password '$pass'" || return 1
  bash db/create-db.sh "$SQLSERVER_DB" || return 1
  bash db/create-db.sh public || return 1
  for d in ${SQLSERVER_EMPTY_DBS-nateA}; do bash db/create-db.sh "$d" --base-only || return 1; done
  # a stand-in of ours that is older than its build is restarted
  if [ -f $state/sqlserver.pid ] && [ $dll -nt $state/sqlserver.pid ]; then
    pid=$(cat $state/sqlserver.pid)
    if grep -q SqlServer.dll /proc/$pid/cmdline 2>/dev/null; then
      kill $pid; for i in $(seq 1 40); do listening $SQLSERVER_PORT || break; sleep 0.25; done
    fi
  fi
  if ! listening $SQLSERVER_PORT; then
    [ -f $dll ] || dotnet build stubs/SqlServer/SqlServer.csproj -v q -nologo 9>&- >/dev/null || return 1
    nohup dotnet $dll --port $SQLSERVER_PORT ${SQLSERVER_VERBOSE:+--verbose} >$state/sqlserver.log 2>&1 9>&- &
    echo $! >$state/sqlserver.pid
    for i in $(seq 1 60); do listening $SQLSERVER_PORT && break; sleep 0.25; done
    listening $SQLSERVER_PORT || { echo "services: the SQL Server stand-in did not start (see $state/sqlserver.log)" >&2; return 1; }
  fi
  echo "services: SQL Server stand-in on 127.0.0.1,$SQLSERVER_PORT; database $SQLSERVER_DB"
}

stop() {
  if [ -f $state/sqlserver.pid ]; then
    pid=$(cat $state/sqlserver.pid)
    grep -q SqlServer.dll /proc/$pid/cmdline 2>/dev/null && kill $pid
    rm -f $state/sqlserver.pid
  fi
  if [ -f $state/pg-started ]; then pg_ctlcluster 15 main stop; rm -f $state/pg-started; fi
  return 0
}

# starts and stops are counted, so one run's stop does not pull the servers from under another run
count() { exec 9>$state/lock; flock 9; n=$(cat $state/count 2>/dev/null || echo 0); n=$((n + $1)); [ $n -lt 0 ] && n=0; echo $n >$state/count; }
case "$1" in
  start) count 1; listening $SQLSERVER_PORT || echo 1 >$state/count; start ;;
  stop) count -1; [ "$n" -eq 0 ] && stop; true ;;
  *) echo "usage: bash scripts/services.sh start|stop" >&2; exit 2 ;;
esac
