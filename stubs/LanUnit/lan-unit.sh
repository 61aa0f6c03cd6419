#!/usr/bin/env bash
# Starts the stand-in LAN unit (an MCX, stubs/LanUnit) and its SFTP server (Debian's
# openssh-server, with a user for the unit) on loopback, inside a private network and mount
# namespace that this script makes, then runs the given command in that namespace and stops them.
# Multicast goes only over the namespace's lo (route 224.0.0.0/4 dev lo). Needs root and a built
# solution. The PC's side uses the NIC "lo" (127.0.0.1); the unit listens on LANUNIT_ADDRESS.
# Example: stubs/LanUnit/lan-unit.sh xvfb-run -a mono GTSystemSettingTool/bin/Debug/net48/GTSystemSettingTool.exe
set -euo pipefail

if [ -z "${LANUNIT_INSIDE:-}" ]; then
    exec env LANUNIT_INSIDE=1 unshare --net --mount "$0" "$@"
fi

root="$(cd "$(dirname "$0")/../.." && pwd)"

# What the program's settings (system.ini, the site's MCX address) must point at; the tests read them.
export LANUNIT_ADDRESS=127.0.0.2       # the unit (MCX building IP address in the site)
export LANUNIT_ABSENT=127.0.0.3        # an address where no unit answers
export LANUNIT_MCX=1
export LANUNIT_PORT=51000              # the MCX's NETWORK_COMMUNICATION_PORT (default)
export LANUNIT_GROUP=239.255.51.1      # SEARCHADDR
export LANUNIT_SEARCH_PORT=52000       # SEARCHPORT
export LANUNIT_SFTP_USER=gtunit        # SFTPUSER
export LANUNIT_SFTP_PASS=gtunit-pass   # SFTPPASS
export LANUNIT_SFTP_PORT=22            # SFTPPORT
export LANUNIT_SFTP_DIR=settings       # SFTPDIR

ip link set lo up
ip route add 224.0.0.0/4 dev lo

run="$(mktemp -d /tmp/lanunit.XXXXXX)"
chmod 755 "$run"
unit_pid=""
cleanup() {
    [ -n "$unit_pid" ] && kill "$unit_pid" 2>/dev/null || true
    [ -f "$run/sshd.pid" ] && kill "$(cat "$run/sshd.pid")" 2>/dev/null || true
    rm -rf "$run"
}
trap cleanup EXIT

# The unit's user, seen only inside this namespace (passwd and shadow are bind-mounted copies).
uid=47000
home="$run/home"
mkdir -p "$home/$LANUNIT_SFTP_DIR"
chown -R "$uid:65534" "$home"
cp /etc/passwd "$run/passwd"
cp /etc/shadow "$run/shadow"
echo "$LANUNIT_SFTP_USER:x:$uid:65534:LAN unit:$home:/usr/sbin/nologin" >> "$run/passwd"
echo "$LANUNIT_SFTP_USER:$(openssl passwd -6 "$LANUNIT_SFTP_PASS"):19000:0:99999:7:::" >> "$run/shadow"
mount --bind "$run/passwd" /etc/passwd
mount --bind "$run/shadow" /etc/shadow

ssh-keygen -q -t ed25519 -N '' -f "$run/host_key"
cat > "$run/sshd_config" <<EOF
ListenAddress $LANUNIT_ADDRESS
Port $LANUNIT_SFTP_PORT
HostKey $run/host_key
PidFile $run/sshd.pid
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
PermitRootLogin no
AllowUsers $LANUNIT_SFTP_USER
StrictModes no
Subsystem sftp internal-sftp
ForceCommand internal-sftp
EOF
mkdir -p /run/sshd
/usr/sbin/sshd -f "$run/sshd_config" -E "$run/sshd.log"

openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=mcx -days 2 -keyout "$run/key.pem" -out "$run/cert.pem" 2>/dev/null
openssl pkcs12 -export -legacy -inkey "$run/key.pem" -in "$run/cert.pem" -passout pass:unit -out "$run/unit.pfx"

mono "$root/stubs/LanUnit/bin/Debug/net48/LanUnit.exe" address=$LANUNIT_ADDRESS port=$LANUNIT_PORT \
    cert="$run/unit.pfx" certpass=unit store="$run/store" sftpdir="$home/$LANUNIT_SFTP_DIR" \
    mcx=$LANUNIT_MCX mac=02:00:5E:00:00:01 version=1.00 units=MK2,DM2,DM3 \
    group=$LANUNIT_GROUP searchport=$LANUNIT_SEARCH_PORT managercode='#2222' contractorcode='*1111' \
    > "${LANUNIT_LOG:-$run/unit.log}" 2>&1 &
unit_pid=$!
for i in $(seq 50); do
    ss -ltn | grep -q "$LANUNIT_ADDRESS:$LANUNIT_PORT" && break
    sleep 0.2
done

"$@"
