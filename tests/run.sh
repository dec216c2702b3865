#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono on a private X display with a window manager
# (focus, activation and SendKeys need one). The console runner is copied beside the tests so that
# the IDE's base folder is the test output folder, as it is the exe's folder when the IDE runs.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/AiBot_IDE.Tests -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
out=tests/AiBot_IDE.Tests/bin/Release
cp "$packages"/xunit.runner.console/2.9.3/tools/net472/* "$out"/
export MONO_IOMAP=all
status=0
xvfb-run -a -s "-screen 0 1280x900x24" bash -c '
  matchbox-window-manager -use_titlebar no &
  sleep 1
  mono "$0/xunit.console.exe" "$0/AiBot_IDE.Tests.dll" -parallel none -noappdomain' "$out" > "$out/test.log" 2>&1 || status=$?
# The IDE starts bin/LogServer.exe again when its log socket closes at exit; stop that one.
pkill -f "AiBot_IDE.Tests/bin/Release/bin.LogServer.exe" || true
cat "$out/test.log"
# The summary decides: Mono may still fail while the process ends, after the tests.
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$out/test.log" || true)
[ -n "$summary" ] || { echo "the test run ended without a summary (exit code $status)"; exit 1; }
echo "$summary" | awk '{ print $2 - $4 - $6 - $8 " passed, " $4 + $6 " failed, " $8 + 0 " skipped"; exit ($4 + $6 > 0) }'

