#!/usr/bin/env bash
# Builds the solution and starts the site: fastcgi-mono-server4 (the site and the sign-on
# stand-in) behind nginx on 127.0.0.1:$PORT (default 8080). "start.sh stop" ends what it started.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
port=${PORT:-8080}
fcgi=$((port + 1000))
run="$root/run/$port"

stop() {
    for name in nginx fastcgi; do
        if [ -f "$run/$name.pid" ]; then
            kill "$(cat "$run/$name.pid")" 2>/dev/null || true
            rm -f "$run/$name.pid"
        fi
    done
}

stop
[ "${1:-}" = "stop" ] && exit 0

dotnet build QuaraDor.slnx -nologo -v q
mkdir -p "$run"
sed -e "s#@RUN@#$run#g" -e "s#@ROOT@#$root#g" -e "s#@PORT@#$port#g" -e "s#@FCGI@#$fcgi#g" conf/nginx.conf > "$run/nginx.conf"

export MONO_IOMAP=all
nohup fastcgi-mono-server4 "/applications=/:$root/src,/sso:$root/stubs/RenmevikSSO" "/socket=tcp:127.0.0.1:$fcgi" \
    > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
nginx -c "$run/nginx.conf" -g "error_log $run/nginx-error.log;"

for i in $(seq 1 120); do
    curl -sf -o /dev/null "http://127.0.0.1:$port/SessionTimeout.aspx" && break
    sleep 1
done
echo "QuaraDor: http://127.0.0.1:$port/Default.aspx (admin: http://127.0.0.1:$port/Admin/Default.aspx)"
