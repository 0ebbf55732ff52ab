#!/usr/bin/env bash
# Build step (not a stand-in): makes ImGui.NET 1.91.6.1's Linux x64 native library load on a C library older than
# 2.38 (Debian 12 has 2.36). Usage: build.sh <package libcimgui.so> <output folder>
# Writes <output>/libcimgui.so (a patched copy) and <output>/libcimgui-glibc-shim.so. Needs gcc, patchelf, readelf.
# 1. the two GLIBC_2.38 entries of .gnu.version_r are marked weak (vna_flags |= 0x2, at +4 of each entry);
# 2. fmodf and __isoc23_sscanf lose their symbol versions (older fmodf exists; the shim supplies __isoc23_sscanf);
# 3. the shim is added as a needed library, found beside the copy through RUNPATH $ORIGIN.
set -euo pipefail
src=$1; out=$2; here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$out"
lib="$out/libcimgui.so"; shim=libcimgui-glibc-shim.so
gcc -shared -fPIC -O2 -o "$out/$shim" "$here/glibc-shim.c"
cp -f "$src" "$lib.tmp"
sec=$(readelf -SW "$lib.tmp" | sed 's/^ *\[ *[0-9]*\] *//' | awk '$1==".gnu.version_r"{print $4}')
readelf -V "$lib.tmp" | awk '/version_r/{r=1} r && /Name: GLIBC_2\.38/{sub(":","",$1); print $1}' | while read -r entry; do
  pos=$(( 0x$sec + entry + 4 ))
  flags=$(od -An -tu1 -j "$pos" -N1 "$lib.tmp" | tr -d ' ')
  printf "$(printf '\\%03o' $(( flags | 2 )))" | dd of="$lib.tmp" bs=1 seek="$pos" conv=notrunc status=none
done
patchelf --clear-symbol-version fmodf --clear-symbol-version __isoc23_sscanf "$lib.tmp"
patchelf --add-needed "$shim" "$lib.tmp"
patchelf --set-rpath '$ORIGIN' "$lib.tmp"
mv -f "$lib.tmp" "$lib"
