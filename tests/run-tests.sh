#!/bin/bash
# Builds everything, then runs each test fixture in its own nunit-console process under Xvfb (the
# device-service stand-in and WinForms are process-wide, and a fixture that hangs is bounded), and
# writes one NUnit result file per fixture to tests/results/ (the pass/fail count is read from them; a
# missing result, from a fixture that hung or crashed before writing it, fails the run).
cd "$(dirname "$0")/.."
dotnet build CPS.sln -nologo -v q || exit 1
rm -rf tests/results && mkdir -p tests/results
status=0
for fixture in $(grep -ho "public class [A-Za-z]*Tests\b" tests/CPS.Tests/*.cs | awk '{print $3}' | sort -u); do
    MONO_IOMAP=all timeout -k 10 300 xvfb-run -a -s "-screen 0 1280x1024x24" nunit-console -nologo \
        tests/CPS.Tests/bin/CPS.Tests.dll -run=CPS.Tests.$fixture -xml=tests/results/$fixture.xml \
        > tests/results/$fixture.log 2>&1
    [ -f tests/results/$fixture.xml ] || { echo "$fixture: no result (hung or crashed)"; status=1; }
done
# The fixtures that the program itself holds (019's CacheMerge and CacheSigner tests, in CPS.exe).
MONO_IOMAP=all timeout -k 10 300 xvfb-run -a -s "-screen 0 1280x1024x24" nunit-console -nologo \
    bin/CPS.exe -xml=tests/results/CPS.exe.xml > tests/results/CPS.exe.log 2>&1
[ -f tests/results/CPS.exe.xml ] || { echo "CPS.exe fixtures: no result (hung or crashed)"; status=1; }
exit $status
