#!/usr/bin/env bash
# Starts TimeTrackMobile under Mono from the last build (dotnet build src/TimeTrackMobile.csproj).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/src/bin/Debug/net48/TimeTrackMobile.exe"
export MONO_IOMAP=all
exec mono "$exe" "$@"
