#!/usr/bin/env bash
# Builds the whole suite and runs its tests under Mono (README).
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Suite.slnx -c Release -nologo -clp:ErrorsOnly || exit 1
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all mono "$runner" tests/bin/Release/Tests.dll -parallel none | tee /tmp/suite-tests.log
rc=${PIPESTATUS[0]}
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' /tmp/suite-tests.log |
  awk '{ t+=$1; e+=$2; f+=$3; s+=$4 } END { printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }'
exit $rc
