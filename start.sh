#!/bin/bash
set -e
D=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
service postgresql start
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='uid08029b'\"" | grep -q 1 || "$D/db/create.sh" uid08029b
dotnet build "$D/src/UID08029B.csproj"
[ -f /tmp/uid08029b-fastcgi.pid ] && kill "$(cat /tmp/uid08029b-fastcgi.pid)" 2>/dev/null && sleep 1 || true
nohup fastcgi-mono-server4 /applications=/:"$D/web" /socket=tcp:127.0.0.1:9000 \
  /logfile=/tmp/uid08029b-fastcgi.log /loglevels=Standard >/tmp/uid08029b-fastcgi.out 2>&1 &
echo $! >/tmp/uid08029b-fastcgi.pid
nginx -p "$D/" -c conf/nginx.conf -s stop 2>/dev/null && sleep 1 || true
nginx -p "$D/" -c conf/nginx.conf
URL='http://127.0.0.1:8080/UID08029B.ashx?ZZLiveBlock=LB0001&ZZPNL.UID08029A.XMR_NO=MR2026001'
for i in $(seq 60); do curl -sf -o /dev/null "$URL" && break; sleep 2; done
curl -sf -o /dev/null "$URL" || { echo "page does not answer: see /tmp/uid08029b-fastcgi.log" >&2; exit 1; }
echo "Open $URL"
