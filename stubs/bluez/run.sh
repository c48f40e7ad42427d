#!/bin/sh
# Starts the BlueZ stand-in: a private D-Bus bus at the socket given (default /tmp/bluez-standin.sock)
# and the mocked BlueZ on it. Point the Bluetooth daemon at it with
#   DBUS_SYSTEM_BUS_ADDRESS=unix:path=<socket>
# Needs Debian's dbus and python3-dbusmock. Stops with Ctrl+C.
socket="${1:-/tmp/bluez-standin.sock}"
here="$(cd "$(dirname "$0")" && pwd)"
rm -f "$socket"
dbus-daemon --session --nofork --address="unix:path=$socket" &
bus=$!
trap 'kill $bus 2>/dev/null' EXIT INT TERM
while [ ! -S "$socket" ]; do sleep 0.1; done
DBUS_SYSTEM_BUS_ADDRESS="unix:path=$socket" /usr/bin/python3 -m dbusmock --system --template "$here/bluez_standin.py"
