#!/usr/bin/env bash
# Builds every project of Program.sln, then runs every test project under tests/ (the README's test command).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Program.sln -nologo -v q -clp:NoSummary
found=0
for p in tests/*/*.csproj; do
  [ -e "$p" ] || continue
  found=1
  dotnet test "$p" -nologo --no-build -v q
done
[ $found = 1 ] || echo "no test project yet"
