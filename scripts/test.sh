#!/bin/bash
# Builds and runs every test: starts PostgreSQL, the database and the site first (scripts/start.sh).
set -e
cd "$(dirname "$0")/.."
scripts/start.sh
dotnet test tests/zentatro.Tests.csproj -nologo
