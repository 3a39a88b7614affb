#!/bin/bash
# Builds, then runs the tests in the test network namespaces beside the node stand-in, run as root.
set -e
cd "$(dirname "$0")"
. ./netns.sh
export MONO_IOMAP=all
dotnet build stubs/NodeStandIn/NodeStandIn.csproj
dotnet build tests/solteTra.Tests/solteTra.Tests.csproj
trap 'netns_down; display_down' EXIT
netns_up
display_up
node_files=$(mktemp -d)
ip netns exec sl_node mono stubs/NodeStandIn/bin/Debug/net48/NodeStandIn.exe --ip 2.0.0.10 --mac 00:1a:19:26:00:0a --folder "$node_files" > "$node_files/node.log" &
export NODE_FILES="$node_files"
sleep 2
# The tests start from the default user settings.
XDG_DATA_HOME="$node_files/settings" ip netns exec sl_prog dotnet test --no-build tests/solteTra.Tests/solteTra.Tests.csproj "$@"
