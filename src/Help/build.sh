#!/bin/sh
# Compiles explorer.en.chm and explorer.ru.chm here with chmcmd (fp-utils). chmcmd stores the topic
# of context 101 by its absolute path, so it runs with this folder as "/".
set -e
cd "$(dirname "$0")"
chmcmd=$(readlink -f "$(command -v chmcmd)")
mkdir usr && ln -s usr/lib lib && ln -s usr/lib64 lib64
trap 'rmdir usr && rm lib lib64' EXIT
unshare -rm sh -c "mount --bind /usr usr && chroot . $chmcmd explorer.en.hhp && chroot . $chmcmd explorer.ru.hhp"
