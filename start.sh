#!/bin/bash
# Starts the resident doctors' workstation: the stand-in database and outside systems when they are not running,
# then the program (built into out/) under the current DISPLAY. Arguments are passed to the program.
set -e
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
[ -f "$HERE/out/Medical.Resident.Main.exe" ] || dotnet build "$HERE/Medical.Resident.slnx" -v q
bash "$HERE/stubs/db.sh" start
bash "$HERE/stubs/services/start.sh" start
cd "$HERE/out"
MONO_IOMAP=all exec mono Medical.Resident.Main.exe "$@"
