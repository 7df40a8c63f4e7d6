#!/usr/bin/env bash
# 启动 PostgreSQL 与 SQL Server 替身（stubs/SqlServer），缺少的数据库按 db/<库名>/*.sql 建立。
set -e
cd "$(dirname "$0")/.."
PORT=${SQLSTUB_PORT:-1433}
if ! pg_isready -q -h 127.0.0.1; then
  pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster "$(pg_lsclusters -h | awk 'NR==1{print $1}')" main start
  for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
fi
psql_su() { su postgres -c "psql -v ON_ERROR_STOP=1 -q -X $*"; }
psql_su "-tAc \"SELECT 1 FROM pg_roles WHERE rolname='app'\"" | grep -q 1 \
  || psql_su "-c \"CREATE ROLE app LOGIN PASSWORD 'app'\""
for dir in db/*/; do
  name=$(basename "$dir")
  if ! psql_su "-tAc \"SELECT 1 FROM pg_database WHERE datname='$name'\"" | grep -q 1; then
    psql_su "-c 'CREATE DATABASE \"$name\" OWNER app'"
    psql_su "-c 'ALTER DATABASE \"$name\" SET search_path = dbo, public'"
    for f in "$dir"*.sql; do
      PGPASSWORD=app psql -v ON_ERROR_STOP=1 -q -X -h 127.0.0.1 -U app -d "$name" -f "$f" >/dev/null
    done
  fi
done
if ! (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; then
  dll=stubs/SqlServer/bin/Release/SqlServerStub.dll
  [ -f $dll ] || dotnet build -c Release stubs/SqlServer -v q -nologo >/dev/null
  nohup dotnet $dll $PORT >/tmp/sqlstub.log 2>&1 &
  for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.5; done
fi
