#!/usr/bin/env bash
# 构建全部项目，启动数据库与 SQL Server 替身，在 Xvfb 下运行测试。
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Project.sln -c Release -nologo -v q
scripts/db.sh
xvfb-run -a dotnet test tests/Tests.csproj -c Release --no-build -nologo "$@"
