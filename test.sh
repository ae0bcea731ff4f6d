#!/usr/bin/env bash
# On a clean checkout: installs what is missing (Debian packages, NuGet restore), builds the
# solution and runs all tests under Mono, inside Xvfb for the tests that make windows.
set -uo pipefail
cd "$(dirname "$0")"
. ./scripts/common.sh
install_missing || exit 1
build || exit 1
start_printers || exit 1
runner="$(nuget_packages)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/Zaldaro.Tests/bin/Debug/net48/Zaldaro.Tests.dll -parallel none -noshadow 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
# The plain closing line: N passed, N failed.
summary=$(grep -E "Total: [0-9]+" "$out" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
[ -n "$summary" ] && echo "$((total - failed)) passed, $((failed + errors)) failed"
rm -f "$out"
[ -n "$summary" ] && [ "$total" -gt 0 ] && exit "$rc"
exit 1
