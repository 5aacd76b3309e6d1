#!/usr/bin/env bash
# Installs what is missing, builds, starts MariaDB and the site, runs every test against them,
# then stops the site.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
./start.sh
trap './start.sh stop' EXIT
dotnet test tests/QuaraDor.Tests/QuaraDor.Tests.csproj -nologo
