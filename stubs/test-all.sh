#!/usr/bin/env bash
# Builds every project of Program.sln, then runs every test project under tests/ (the README's test command)
# and closes with one line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Program.sln -nologo -v q -clp:NoSummary
log=$(mktemp); status=0
for p in tests/*/*.csproj; do
  [ -e "$p" ] || continue
  dotnet test "$p" -nologo --no-build 2>&1 | tee -a "$log" || status=1
done
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
rm -f "$log"
echo "$passed passed, $failed failed"
exit $status
