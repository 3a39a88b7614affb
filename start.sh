#!/bin/bash
# Starts the program with the node stand-in (stubs/NodeStandIn), run as root.
# Options pass to the stand-in, for example: ./start.sh --mac 00:1a:19:26:00:0a --firmware 3.12
set -e
cd "$(dirname "$0")"
. ./netns.sh
export MONO_IOMAP=all
[ -f stubs/NodeStandIn/bin/Debug/net48/NodeStandIn.exe ] || dotnet build stubs/NodeStandIn/NodeStandIn.csproj
trap 'netns_down; display_down' EXIT
netns_up
display_up
mkdir -p node-files
ip netns exec sl_node mono stubs/NodeStandIn/bin/Debug/net48/NodeStandIn.exe --ip 2.0.0.10 --folder node-files "$@" &
ip netns exec sl_prog mono src/bin/Debug/net48/solteTra.exe
