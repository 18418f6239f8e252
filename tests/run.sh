#!/bin/bash
# Builds everything, starts both stand-ins and the PDF printer, runs the tests
# under Xvfb, then stops the stand-ins.
set -o pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
cd "$root"
dotnet build BackEnd.sln || exit 1
bash stubs/printer/setup.sh || exit 1
bash stubs/start-standins.sh || exit 1
trap 'bash stubs/stop-standins.sh' EXIT
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/BackEnd.Tests.csproj --no-build 2>&1 | tee tests/last-run.log
rc=$?
p=$(grep -oE 'Passed: +[0-9]+' tests/last-run.log | grep -oE '[0-9]+' | tail -1)
f=$(grep -oE 'Failed: +[0-9]+' tests/last-run.log | grep -oE '[0-9]+' | tail -1)
rm -f tests/last-run.log
echo "tests: ${p:-0} passed, ${f:-0} failed"
exit $rc
