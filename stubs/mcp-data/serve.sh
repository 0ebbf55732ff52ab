#!/usr/bin/env bash
# Stand-in for the data server of 005_FenraVexMcp (the real one can't be had here): builds the database from
# dat.sql beside this file, writes latest.json naming it with its SHA-256, and serves both on loopback.
# Usage: bash stubs/mcp-data/serve.sh [port]  — then start the MCP server with DH_DAT_BASE_URL=http://127.0.0.1:<port>/data/
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${1:-8765}"
root="$(mktemp -d)"
mkdir -p "$root/data"
python3 - "$here/dat.sql" "$root/data" <<'PY'
import hashlib, json, sqlite3, sys
sql, out = sys.argv[1], sys.argv[2]
name = "dat-1.sqlite3"
con = sqlite3.connect(f"{out}/{name}")
con.executescript(open(sql).read())
con.commit()
con.close()
sha = hashlib.sha256(open(f"{out}/{name}", "rb").read()).hexdigest()
json.dump({"Filename": name, "ClientVersion": "1", "Sha256": sha, "PublishedAt": "2026-01-01T00:00:00Z"},
          open(f"{out}/latest.json", "w"))
PY
exec python3 -m http.server "$port" --bind 127.0.0.1 --directory "$root"
