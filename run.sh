#!/usr/bin/env bash
# bash run.sh test: builds the program and its tests, then runs the tests on a virtual display.
# bash run.sh start: builds the program, then starts it on the display ($DISPLAY).
# Both first mount the SD card stand-in at $SDCARD (default /tmp/vdupgrade-sd), filled from
# stubs/sdcard, and serve the upgrade server stand-in, stubs/server with the new VDUpgrade.exe,
# on 127.0.0.1:8765 (App.config's ServerUrl) until the end. Run as root.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all SDCARD=${SDCARD:-/tmp/vdupgrade-sd}
dotnet build tests -c Release -nologo -v q
cp src/bin/Release/net48/VDUpgrade.exe stubs/server/06_VDUpgrade/
bash stubs/sdcard.sh "$SDCARD"
python3 -m http.server 8765 --bind 127.0.0.1 --directory stubs/server >/dev/null 2>&1 &
trap "kill $!" EXIT
sleep 1
if [ "${1:-test}" = start ]; then
    mono src/bin/Release/net48/VDUpgrade.exe
else
    xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Release/net48/VDUpgrade.Tests.dll
fi
