#!/bin/bash
# Installs (if missing) Debian's ActiveMQ broker, enables its STOMP connector on 127.0.0.1:61613 and starts it.
# Idempotent: safe to run again while the broker is running. Used by the MQ stand-in tests.
set -e

CONF=/etc/activemq/instances-available/main/activemq.xml
STOMP_PORT=61613

stomp_up()
{
    (exec 3<>/dev/tcp/127.0.0.1/$STOMP_PORT) 2>/dev/null
}

if ! dpkg -s activemq >/dev/null 2>&1; then
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq activemq
fi

# Add the STOMP transport connector beside the openwire one.
if ! grep -q 'name="stomp"' "$CONF"; then
    sed -i 's|^\(\s*\)<transportConnector name="openwire"[^>]*/>|&\n\1<transportConnector name="stomp" uri="stomp://127.0.0.1:'$STOMP_PORT'"/>|' "$CONF"
    grep -q 'name="stomp"' "$CONF" || { echo "could not add the STOMP connector to $CONF" >&2; exit 1; }
fi

# Enable the "main" instance.
if [ ! -e /etc/activemq/instances-enabled/main ]; then
    ln -s /etc/activemq/instances-available/main /etc/activemq/instances-enabled/main
fi

if ! stomp_up; then
    # Without systemd "service" runs the SysV init script, which daemonizes the broker as user activemq.
    service activemq start || /etc/init.d/activemq start
    for i in $(seq 1 60); do
        if stomp_up; then
            break
        fi
        sleep 1
    done
fi

if stomp_up; then
    echo "ActiveMQ STOMP is listening on 127.0.0.1:$STOMP_PORT"
else
    echo "ActiveMQ did not open 127.0.0.1:$STOMP_PORT within 60 s (see /var/lib/activemq/main/data/activemq.log)" >&2
    exit 1
fi
