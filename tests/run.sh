#!/usr/bin/env bash
# Builds both programs and the tests, then runs the tests under Xvfb against the stand-in update server.
set -eu
cd "$(dirname "$0")/.."
dotnet build -nologo -v q tests/Tests.csproj
. stubs/common.sh
place_main tests/bin/Debug/net48
start_server
MONO_IOMAP=all timeout 600 xvfb-run -a mono tests/bin/Debug/net48/Tests.exe
