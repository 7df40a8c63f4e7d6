#!/usr/bin/env bash
# 启动程序：./run.sh chat | ./run.sh attend [用户] | ./run.sh example
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
what=${1:-}; shift || true
case "$what" in
  chat)    proj=Chat2010.Client; exe=Chat2010.Client.exe ;;
  attend)  proj=DALDETRO.Client; exe=DALDETRO.Client.exe ;;
  example) proj=examples; exe=Attend.Example.exe ;;
  *) echo "usage: ./run.sh chat | attend [USER] | example"; exit 2 ;;
esac
[ -f $proj/bin/Release/$exe ] || dotnet build $proj -c Release -nologo -v q
scripts/db.sh
exec mono $proj/bin/Release/$exe "$@"
