#!/bin/bash
# Builds the native stand-ins (see each .c file's header) into <outdir>: libuser32.so, libkernel32.so,
# libZhifangLisIntf.so (Mono finds them through the <dllmap> entries in the calling assemblies' .config files), and
# the LIS report print program LisPrint/LisPrint.exe (LisExePath.ini names it).
# Usage: build.sh <outdir>     (CC and CFLAGS may be overridden)
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
OUT="${1:?usage: build.sh <outdir>}"
mkdir -p "$OUT"
CC="${CC:-cc}"
CFLAGS="${CFLAGS:--O2 -Wall}"
for name in user32 kernel32 ZhifangLisIntf; do
    # shellcheck disable=SC2086
    "$CC" $CFLAGS -shared -fPIC -o "$OUT/lib$name.so" "$HERE/$name.c"
done
# The LIS report print program stand-in (LisPrint.c), in the folder LisExePath.ini names.
mkdir -p "$OUT/LisPrint"
# shellcheck disable=SC2086
"$CC" $CFLAGS -o "$OUT/LisPrint/LisPrint.exe" "$HERE/LisPrint.c"
echo "native stand-ins built in $OUT"
