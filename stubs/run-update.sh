#!/usr/bin/env bash
# Starts the updater against the stand-in update server, with the stand-in main program beside it.
set -eu
. "$(dirname "$0")/common.sh"
bin=$stubs/../Update/bin/Debug/net48
dotnet build -nologo -v q "$stubs/../Update/Update.csproj"
place_main "$bin"
start_server
MONO_IOMAP=all mono "$bin/Update.exe"
