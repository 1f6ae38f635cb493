#!/bin/bash
# A test network inside this machine on which the program's AP search (ARP sweep) finds stand-in APs.
# Needs root (network namespaces and veth links).
#
#   testnet.sh up N          N stand-in AP hosts (1..12) and one host that is not an AP
#   testnet.sh down          removes all of it
#   testnet.sh run K CMD...  runs CMD inside host K's namespace (K = 1..N, or noap), e.g.
#                            testnet.sh run 1 mono stubs/StandInAp/bin/Debug/net48/StandInAp.exe 10.231.0.2 161 ap1.txt
#
# The subnet 10.231.0.0/28 holds only the manager's side and the test hosts: the bridge apmbr0 on
# this machine has 10.231.0.1; host K is the namespace apK with 10.231.0.(K+1) on its eth0, a veth
# whose other end apm-apK is a port of the bridge; its MAC is 00:90:FE:00:00:(16K-15) in hex, i.e.
# :01, :11, :21 (a Const.MAC_VENDORS prefix; the program takes MACs one apart for the same AP, so
# the hosts' MACs are further apart; give a stand-in AP's table the same MAC). The namespace noap has
# 10.231.0.(N+2) and the MAC 02:00:00:00:00:01 (no vendor prefix: a host that is not an AP).
# The namespaces have no route beyond their own subnet and no forwarding or NAT is set up for them,
# so no traffic goes anywhere else.
set -e

BRIDGE=apmbr0
NET=10.231.0
VENDOR=00:90:fe

# Adds namespace $1 with address $2 and MAC $3, linked to the bridge.
add_host()
{
    ip netns add "$1"
    ip link add "apm-$1" type veth peer name eth0 netns "$1"
    ip link set "apm-$1" master "$BRIDGE" up
    ip -n "$1" link set eth0 address "$3"
    ip -n "$1" addr add "$2/28" dev eth0
    ip -n "$1" link set lo up
    ip -n "$1" link set eth0 up
    echo "$1 $2 $3"
}

down()
{
    for ns in $(ip netns list | awk '{ print $1 }' | grep -E '^(ap[0-9]+|noap)$'); do
        # The namespace goes away in the background; its link is removed at once here.
        if ip link show "apm-$ns" >/dev/null 2>&1; then
            ip link del "apm-$ns"
        fi
        ip netns del "$ns"
    done
    if ip link show "$BRIDGE" >/dev/null 2>&1; then
        ip link del "$BRIDGE"
    fi
}

case "$1" in
up)
    n=$2
    if ! [[ "$n" =~ ^[0-9]+$ ]] || [ "$n" -lt 1 ] || [ "$n" -gt 12 ]; then
        echo "usage: $0 up N (N = 1..12)" >&2
        exit 2
    fi
    down
    ip link add "$BRIDGE" type bridge
    ip addr add "$NET.1/28" dev "$BRIDGE"
    ip link set "$BRIDGE" up
    echo "manager $NET.1 ($BRIDGE)"
    for k in $(seq 1 "$n"); do
        add_host "ap$k" "$NET.$((k + 1))" "$VENDOR:00:00:$(printf %02x $((16 * k - 15)))"
    done
    add_host noap "$NET.$((n + 2))" 02:00:00:00:00:01
    ;;
down)
    down
    ;;
run)
    if [ "$2" = noap ]; then
        ns=noap
    else
        ns=ap$2
    fi
    shift 2
    exec ip netns exec "$ns" "$@"
    ;;
*)
    echo "usage: $0 up N | down | run K CMD..." >&2
    exit 2
    ;;
esac
