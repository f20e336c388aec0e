#!/usr/bin/env bash
# Builds both programs, the VB runtime stand-in and the tests into bin/, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/HDM9000.Tests/HDM9000.Tests.csproj -nologo -v q
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net452)/xunit.console.exe
log=$(mktemp)
rc=0
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" bin/HDM9000.Tests.dll -parallel none -noshadow "$@" 2>&1 | tee "$log" || rc=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" | tail -n 1 |
  { read -r t e f s && echo "$((t - e - f - s)) passed, $((e + f)) failed, $s skipped"; }
rm -f "$log"
exit $rc
