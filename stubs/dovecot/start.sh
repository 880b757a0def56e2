#!/bin/sh
# Starts (or with "stop", stops) the test dovecot: 127.0.0.1:1143, user test@example.com, password test.
set -e
conf="$(cd "$(dirname "$0")" && pwd)/dovecot.conf"
root=/tmp/brarovo-dovecot
if [ "$1" = "stop" ]; then
  exec dovecot -c "$conf" stop
fi
if [ "$(id -u)" = 0 ]; then user=nobody; else user="$(id -un)"; fi
uid=$(id -u "$user"); gid=$(id -g "$user")
mkdir -p "$root/run" "$root/state" "$root/mail/test"
chown -R "$uid:$gid" "$root/mail"
echo "test@example.com:test:$uid:$gid::$root/mail/test" > "$root/users"
chmod 644 "$root/users"
dovecot -c "$conf"
