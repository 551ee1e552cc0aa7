#!/usr/bin/env bash
# Installs (when missing) and starts Debian's Firebird 3.0 server for the workspace databases,
# without systemd: the SYSDBA password is set to the program's setting (Firebird_Password,
# default masterkey), then the guardian is started as the user running this script, so that the
# server reaches that user's workspace folders. Loopback only (RemoteBindAddress in firebird.conf).
set -euo pipefail
PASSWORD="${Firebird_Password:-masterkey}"
if ! command -v fbguard >/dev/null && [ ! -x /usr/sbin/fbguard ]; then
	export DEBIAN_FRONTEND=noninteractive
	apt-get install -y -qq firebird3.0-server firebird3.0-utils >/dev/null
fi
if ! pidof /usr/sbin/fbguard >/dev/null; then
	# The server is stopped, so the security database is set through the embedded engine.
	echo "create or alter user SYSDBA password '$PASSWORD'; commit;" |
		runuser -u firebird -- isql-fb -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb
	sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$PASSWORD\"/" /etc/firebird/3.0/SYSDBA.password
	mkdir -p /run/firebird3.0 && chown firebird:firebird /run/firebird3.0
	/usr/sbin/fbguard -daemon -forever -pidfile /run/firebird3.0/firebird.pid
fi
for i in $(seq 1 30); do
	(exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && exit 0
	sleep 1
done
echo "Firebird did not start" >&2
exit 1
