#!/bin/sh
# Runs the Mono tests (007 service, 010 terminal, 008 admin) under Mono with the xunit console runner,
# on a virtual display (xvfb-run). Needs PostgreSQL on 127.0.0.1 (.ci/pg-start.sh) and dotnet for the
# fake devices of stubs/. Exit code: the number of failed tests (non-zero also when the run breaks).
#   tests/Mono/run.sh [xunit.console options, e.g. -class TSZ.Tests.Mono.ServiceTests]
cd "$(dirname "$0")/../.." || exit 1
dotnet build tests/Mono/Mono.Tests.csproj -v q -nologo >/dev/null || { echo "build of tests/Mono failed" >&2; exit 1; }
for f in FakeOA200 SmtpSink FakeKABA; do dotnet build stubs/$f/$f.csproj -v q -nologo >/dev/null || exit 1; done
RUNNER=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
XML=$(mktemp)
# Mono 6.8 now and then dies by a signal, or hangs in the report of a native crash; such a run (no result, killed
# after 15 minutes) is run once more, without the fake devices it started (the next run would talk to them).
for try in 1 2; do
  xvfb-run -a timeout -s KILL 900 mono "$RUNNER" tests/Mono/bin/Debug/net48/Mono.Tests.dll -noshadow -noappdomain -xml "$XML" "$@"
  rc=$?
  [ $rc -lt 128 ] && break
  pkill -f "stubs/(FakeOA200|SmtpSink|FakeKABA)/bin/"
done
failed=$(grep -o '<assembly [^>]*' "$XML" 2>/dev/null | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*' | awk '{s+=$1} END {print s+0}')
rm -f "$XML"
[ "$failed" -gt 0 ] && exit "$failed"
exit $rc
