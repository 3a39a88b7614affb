# Sourced by start.sh and test.sh: two network namespaces joined by a veth pair, so that the
# program's broadcasts reach the node stand-in and nothing leaves this machine.
# The program's side is 2.0.0.1/8 in sl_prog, the node's side 2.0.0.10/8 in sl_node.
netns_up() {
    netns_down
    ip netns add sl_prog
    ip netns add sl_node
    ip link add sl_veth0 netns sl_prog type veth peer name sl_veth1 netns sl_node
    ip -n sl_prog addr add 2.0.0.1/8 dev sl_veth0
    ip -n sl_node addr add 2.0.0.10/8 dev sl_veth1
    for side in sl_prog:sl_veth0 sl_node:sl_veth1; do
        ip -n "${side%%:*}" link set lo up
        ip -n "${side%%:*}" link set "${side##*:}" up
        ip -n "${side%%:*}" route add default dev "${side##*:}"
    done
}

netns_down() {
    ip netns pids sl_node 2>/dev/null | xargs -r kill 2>/dev/null || true
    ip netns del sl_prog 2>/dev/null || true
    ip netns del sl_node 2>/dev/null || true
}

# An X display for Windows Forms: the caller's, or a private Xvfb.
display_up() {
    if [ -z "$DISPLAY" ]; then
        export DISPLAY=:97
        Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
        XVFB_PID=$!
        sleep 1
    fi
}

display_down() {
    [ -n "$XVFB_PID" ] && kill "$XVFB_PID" 2>/dev/null || true
}
