#!/bin/bash
# Builds the program and its stand-ins (stubs/), then:
#   ./run.sh build   stops there
#   ./run.sh test    starts the service stand-in and runs the tests under Xvfb
#   ./run.sh start   starts the service stand-in and the program (plug a dongle with RKUPGRADE_*)
set -e
cd "$(dirname "$0")"
# The vendor's host names point at this machine, where the service stand-in listens
grep -q "r4.dongle-vendor.example" /etc/hosts || echo "127.0.0.1 r4.dongle-vendor.example www.dongle-vendor.example" >> /etc/hosts
gcc -shared -fPIC -o stubs/RKUpgrade/libRKUpgrade.so stubs/RKUpgrade/RKUpgrade.c
export LD_LIBRARY_PATH="$PWD/stubs/RKUpgrade${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet build stubs/server
dotnet build src
[ "$1" = build ] && exit 0
mono stubs/server/bin/Debug/net48/RockeyServer.exe & server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null && break; sleep 0.2; done
case "$1" in
    test) xvfb-run -a dotnet test tests ;;
    start) mono src/bin/Debug/net48/UpgradeHardlock.exe ;;
esac
