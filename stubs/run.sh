#!/bin/bash
# Starts one of the three programs, or the library example, against the stand-ins on this machine:
#   bash stubs/run.sh MimeTo | KF_JOB_LIST TOKEN | KFRunManagement TOKEN | Example ORDER DATE
# It starts the stand-ins, sets up the PDF printer for MimeTo, puts stubs/App.config
# beside the program as its config, and runs it with Mono from its own folder
# (the programs under xvfb-run when there is no display; the example needs none).
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
case "$1" in
    MimeTo) dir=MimeTo ;;
    KF_JOB_LIST) dir=KF_JOB_LIST ;;
    KFRunManagement) dir=KFRunManagement ;;
    Example) dir=example ;;
    *) echo "usage: bash stubs/run.sh MimeTo | KF_JOB_LIST TOKEN | KFRunManagement TOKEN | Example ORDER DATE" >&2; exit 2 ;;
esac
bin="$root/$dir/bin/Debug/net48"
[ -f "$bin/$1.exe" ] || dotnet build "$root/BackEnd.sln"
bash "$root/stubs/start-standins.sh"
[ "$1" = MimeTo ] && bash "$root/stubs/printer/setup.sh"
cp "$root/stubs/App.config" "$bin/$1.exe.config"
cd "$bin"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ] || [ "$1" = Example ]; then exec mono "$1.exe" "${@:2}"; fi
exec xvfb-run -a -s "-screen 0 2560x1440x24" mono "$1.exe" "${@:2}"
