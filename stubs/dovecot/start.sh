#!/bin/sh
# Starts (or with "stop", stops) the test dovecot: 127.0.0.1:1143 (and SSL on 1993, with a self-signed
# certificate made here once), user test@example.com, password test;
# full@example.com, password test, has a 1-byte quota, so the server refuses every message appended there.
set -e
conf="$(cd "$(dirname "$0")" && pwd)/dovecot.conf"
root=/tmp/brarovo-dovecot
if [ "$1" = "stop" ]; then
  exec dovecot -c "$conf" stop
fi
if [ "$(id -u)" = 0 ]; then user=nobody; else user="$(id -un)"; fi
uid=$(id -u "$user"); gid=$(id -g "$user")
mkdir -p "$root/run" "$root/state" "$root/mail/test" "$root/mail/full"
chown -R "$uid:$gid" "$root/mail"
echo "test@example.com:test:$uid:$gid::$root/mail/test" > "$root/users"
echo "full@example.com:test:$uid:$gid::$root/mail/full::userdb_quota_rule=*:storage=1B" >> "$root/users"
chmod 644 "$root/users"
[ -f "$root/cert.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 \
  -keyout "$root/key.pem" -out "$root/cert.pem" 2>/dev/null
dovecot -c "$conf"
