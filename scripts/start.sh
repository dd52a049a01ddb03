#!/bin/bash
# Starts school.Web: installs what it needs (Debian packages), starts PostgreSQL, creates the database
# from src/school.Web/App_Data/school.sql (anew with --fresh, or when it is missing), builds the site
# and serves it with fastcgi-mono-server4 behind nginx on http://127.0.0.1:${PORT:-8080}/.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
WEB=$ROOT/src/school.Web
PORT=${PORT:-8080}
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

missing=0
for c in fastcgi-mono-server4 mcs nginx pg_ctlcluster curl; do command -v $c >/dev/null || missing=1; done
ldconfig -p | grep -q libgdiplus || missing=1
if [ $missing = 1 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel mono-fastcgi-server4 nginx postgresql libgdiplus curl >/dev/null
fi

# PostgreSQL
PGVER=$(ls /etc/postgresql | sort -n | tail -1)
pg_ctlcluster "$PGVER" main start 2>/dev/null || true
for i in $(seq 30); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
su postgres -c "psql -qAtc \"select 1 from pg_roles where rolname='school'\"" | grep -q 1 \
  || su postgres -c "psql -qc \"create role school login password 'school'\""
if [ "$1" = "--fresh" ] || ! su postgres -c "psql -qAtc \"select 1 from pg_database where datname='school'\"" | grep -q 1; then
  su postgres -c "dropdb --force --if-exists school && createdb -O school school"
  su postgres -c "psql -q -v ON_ERROR_STOP=1 -d school" < "$WEB/App_Data/school.sql" >/dev/null
  su postgres -c "psql -qd school -c 'alter schema dbo owner to school; grant all on all tables in schema dbo to school; grant all on all sequences in schema dbo to school'"
fi

# build
dotnet build "$WEB/school.Web.csproj" -nologo -v q

# host: fastcgi-mono-server4 behind nginx
PID=/tmp/school-fastcgi.pid
if [ -f $PID ] && kill "$(cat $PID)" 2>/dev/null; then
  while kill -0 "$(cat $PID)" 2>/dev/null; do sleep 0.2; done
fi
# the server runs from a copy whose config keeps an exception on the finalizer thread (Mono's OleDbConnection,
# see the Excel imports) from ending the process, as .NET's legacy unhandled-exception policy does
FCGI=/tmp/school-fastcgi
mkdir -p $FCGI
cp -L /usr/lib/mono/4.5/fastcgi-mono-server4.exe $FCGI/
cat > $FCGI/fastcgi-mono-server4.exe.config <<CONF
<configuration>
  <dllmap dll="fpm_helper" target="libfpm_helper.so"/>
  <runtime><legacyUnhandledExceptionPolicy enabled="true"/></runtime>
</configuration>
CONF
[ -f /tmp/school-nginx.pid ] && nginx -c /tmp/school-nginx.conf -s stop 2>/dev/null || true
sleep 1
nohup mono $FCGI/fastcgi-mono-server4.exe /applications=/:"$WEB" /socket=tcp:127.0.0.1:9001 > /tmp/school-fastcgi.log 2>&1 &
echo $! > $PID
cat > /tmp/school-nginx.conf <<CONF
worker_processes 1;
pid /tmp/school-nginx.pid;
error_log /tmp/school-nginx-error.log;
events { worker_connections 256; }
http {
  include /etc/nginx/mime.types;
  access_log off;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$PORT;
    root $WEB;
    index login.aspx;
    location / {
      fastcgi_pass 127.0.0.1:9001;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_read_timeout 300;
    }
  }
}
CONF
nginx -c /tmp/school-nginx.conf
for i in $(seq 120); do
  [ "$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:$PORT/login.aspx)" = 200 ] && break; sleep 1
done
echo "school.Web: http://127.0.0.1:$PORT/login.aspx"
