#!/bin/bash
# Builds the native stand-ins (see each .c file's header) into <outdir>: libuser32.so, libkernel32.so,
# libZhifangLisIntf.so. Mono finds them through the <dllmap> entries in the calling assemblies' .config files.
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
echo "native stand-ins built in $OUT"
