#!/bin/sh
# Starts the clinic's web site on http://127.0.0.1:8080/ : ASP.NET of Mono (fastcgi-mono-server4,
# site folder sitio/) behind nginx (nginx-clinica.conf), and the mail relay stand-in
# (stubs/MiniRelay) on 127.0.0.1:25 for MiPass unless something already listens there.
# Builds the site first if its bin/ is missing. "iniciar-web.sh parar" stops what it started.
cd "$(dirname "$0")"
DIR=$(pwd)
if [ "$1" = "parar" ]; then
    for f in /tmp/clinica-web-fastcgi.pid /tmp/clinica-web-relay.pid /tmp/clinica-web-nginx.pid; do
        [ -f $f ] && kill $(cat $f) 2>/dev/null; rm -f $f
    done
    exit 0
fi
escucha() { ss -ltn "sport = :$1" | grep -q LISTEN; }
[ -f sitio/bin/Renvavio.dll ] || dotnet build Renvavio.csproj || exit 1
if ! escucha 25; then
    RELAY="$DIR/../stubs/MiniRelay/bin/Debug/net48/miniRelay.exe"
    [ -f "$RELAY" ] || dotnet build ../stubs/MiniRelay/MiniRelay.csproj || exit 1
    nohup mono "$RELAY" >/tmp/clinica-web-relay.log 2>&1 &
    echo $! >/tmp/clinica-web-relay.pid
fi
if ! escucha 9000; then
    LANG=es_ES.UTF-8 nohup fastcgi-mono-server4 /applications=/:"$DIR/sitio/" /socket=tcp:127.0.0.1:9000 \
        >/tmp/clinica-web-fastcgi.log 2>&1 &
    echo $! >/tmp/clinica-web-fastcgi.pid
fi
escucha 8080 || nginx -p "$DIR/" -c "$DIR/nginx-clinica.conf" || exit 1
# The first page compiles the site: wait until it answers (and the relay listens).
i=0
until curl -sf -o /dev/null -m 60 http://127.0.0.1:8080/index.aspx && escucha 25; do
    i=$((i+1)); [ $i -gt 60 ] && { echo "el sitio no responde" >&2; exit 1; }
    sleep 1
done
echo "Sitio en http://127.0.0.1:8080/"
