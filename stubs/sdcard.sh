#!/usr/bin/env bash
# Stand-in for the dash camera's SD card, a device that is not here: mounts an overlay filesystem
# at DIR, which Mono lists as a drive of unknown type (as SDDriveInfo accepts), and fills it from
# stubs/sdcard. DIR is unmounted first when mounted. Run as root: bash stubs/sdcard.sh DIR
set -euo pipefail
dir=$1
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$dir"
if mountpoint -q "$dir"; then umount "$dir"; fi
store=$(mktemp -d)
mkdir "$store/lower" "$store/upper" "$store/work"
mount -t overlay overlay -o "lowerdir=$store/lower,upperdir=$store/upper,workdir=$store/work" "$dir"
cp -r "$here/sdcard/." "$dir/"
