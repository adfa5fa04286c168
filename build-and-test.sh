#!/usr/bin/env bash
# Builds the whole suite and runs its tests under Mono (README).
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Suite.slnx -c Release -nologo -clp:ErrorsOnly || exit 1
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
# each run has a display of its own for the forms (xvfb-run ends it afterwards); the print tests' printer is a socat pty,
# which SerialPort opens with the modem-line library (stubs/ModemLines) preloaded
run() { xvfb-run -a -s "-screen 0 1280x1024x24" env MONO_IOMAP=all LD_PRELOAD="$PWD/tests/bin/Release/libmodemlines.so" mono "$runner" tests/bin/Release/Tests.dll -parallel none "$@" | tee -a "$log"; return ${PIPESTATUS[0]}; }
# Mono aborts a run now and then (exit 134): libgdiplus in a font's native free (free(): invalid next size), and the
# live updater, whose forms run on a second thread of the test process (an assertion in mono-error.c), so that class
# runs in a process of its own. Each run starts again after such an abort.
retried() { local rc; for try in 1 2 3; do run "$@"; rc=$?; [ $rc -ne 134 ] && break; done; return $rc; }
retried -noclass Tests.TransitionLiveUpdateTests
rc=$?
retried -class Tests.TransitionLiveUpdateTests
rc2=$?
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$log" |
  awk '{ t+=$1; e+=$2; f+=$3; s+=$4 } END { printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }'
rm -f "$log"
[ $rc -eq 0 ] && [ $rc2 -eq 0 ]
