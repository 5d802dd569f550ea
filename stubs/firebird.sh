# Stand-in for the library's Windows host: installs Mono and the real Firebird 3 server, creates
# the database afresh from stubs/res.sql and exports RES_CONNECTION and MONO_REGISTRY_PATH.
# Source it from the repo's root: . stubs/firebird.sh
dpkg -s mono-devel firebird3.0-server firebird3.0-utils > /dev/null 2>&1 || {
	apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel firebird3.0-server firebird3.0-utils
}
/etc/init.d/firebird3.0 start
. /etc/firebird/3.0/SYSDBA.password
RES_DB=/var/lib/firebird/3.0/data/res.fdb
rm -f "$RES_DB"
echo "create database 'localhost:$RES_DB' user 'SYSDBA' password '$ISC_PASSWORD' default character set UTF8;" | isql-fb -q
isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" -i stubs/res.sql "localhost:$RES_DB"
export RES_CONNECTION="DataSource=localhost;Database=$RES_DB;User=SYSDBA;Password=$ISC_PASSWORD"
export MONO_REGISTRY_PATH="$PWD/stubs/registry"
