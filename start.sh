#!/usr/bin/env bash
# Starts TimeTrackMobile under Mono from the last build (dotnet build src/TimeTrackMobile.csproj).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/src/bin/Debug/net48/TimeTrackMobile.exe"
export MONO_IOMAP=all
# Host stand-ins: the device registry value the program reads, and xdg-open for URLs and files.
"$here/stubs/seed-registry.sh"
export PATH="$here/stubs:$PATH"
exec mono "$exe" "$@"
