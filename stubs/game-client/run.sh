#!/usr/bin/env bash
# Starts the game-client stand-in (see Program.cs) with a plugins folder holding the built plugins, one folder per
# plugin with its library and its own dependencies (what the host provides is left out).
# Usage: bash stubs/game-client/run.sh [stand-in arguments...]   e.g. --say "/dh help" --key Ctrl+GraveAccent@6
#   a game message (hex: uint group, uint id, body) at frame 5, here a hotbar slot update:
#   --message AE040000010000000000001003000200000077000000000000503412007001000000050003002F000000@5
set -uo pipefail
cd "$(dirname "$0")/../.."
art=${ARTIFACTS:-/tmp/art-game-client}
plugins=$(mktemp -d /tmp/fenravex-plugins.XXXXXX)
for project in 001_Trove/Trove.csproj 002_CalroZo/CalroZo.Mapster.csproj 009_Scooper/Scooper.csproj 012_part/AutoFollow.csproj; do
  name=$(basename "$project" .csproj)
  if dotnet build "$project" --artifacts-path "$art" -v q -nologo >/dev/null 2>&1; then
    mkdir -p "$plugins/$name"
    find "$art/bin/$name/debug" -maxdepth 1 -name '*.dll' ! -name 'CalroZo.Sdk.dll' ! -name 'FenraVex*.dll' \
      ! -name 'ImGui.NET.dll' ! -name 'log4net.dll' ! -name 'Newtonsoft.Json.dll' -exec cp {} "$plugins/$name/" \;
    echo "[run] plugin $name -> $plugins/$name"
  else
    echo "[run] plugin $name does not build yet; left out"
  fi
done
dotnet build stubs/game-client/GameClientStandIn.csproj --artifacts-path "$art" -v q -nologo >/dev/null || exit 1
# The client program itself (not "dotnet <dll>"): the host finds the client's installation above the program's folder.
"$art/bin/GameClientStandIn/debug/GameClientStandIn" -a standin-account --plugins "$plugins" "$@"
