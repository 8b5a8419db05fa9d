#!/usr/bin/env bash
# Sets up what the program needs from Firebird 3, as root, with no questions:
#   starts the server (localhost), gives SYSDBA the password of config/config.xml,
#   creates the ADM and WC databases from db/adm.sql and db/wc.sql.
# Usage: db/setup.sh            create the databases that are missing
#        db/setup.sh --recreate drop both databases first
# Every setting (host, port, paths, user, password) comes from config/config.xml.
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
CONFIG="$ROOT/config/config.xml"
RECREATE=0
[ "${1:-}" = "--recreate" ] && RECREATE=1

# database|admindatabase -> "host port path user password"
setting() {
    python3 - "$CONFIG" "$1" <<'EOF'
import sys, xml.etree.ElementTree as ET
e = ET.parse(sys.argv[1]).getroot().find(sys.argv[2])
print(e.get('host'), e.get('port') or '3050', e.get('path'), e.get('user'), e.get('password'), sep='\n')
EOF
}
mapfile -t WC < <(setting database)
mapfile -t ADM < <(setting admindatabase)
USER_="${WC[3]}"
PASS="${WC[4]}"

log() { echo "db/setup.sh: $*"; }

# 1. The server.
if ! pidof fbguard >/dev/null 2>&1 && ! pidof firebird >/dev/null 2>&1; then
    log "starting the Firebird server"
    /etc/init.d/firebird3.0 start >/dev/null
fi
for _ in $(seq 1 30); do
    (exec 3<>/dev/tcp/127.0.0.1/"${WC[1]}") 2>/dev/null && break
    sleep 1
done

# 2. The SYSDBA password: the one of config/config.xml.
PWFILE=/etc/firebird/3.0/SYSDBA.password
if ! gsec -user "$USER_" -password "$PASS" -display >/dev/null 2>&1; then
    OLD="$( (. "$PWFILE" 2>/dev/null; echo "${ISC_PASSWORD:-}") )"
    if [ -n "$OLD" ] && gsec -user SYSDBA -password "$OLD" -modify "$USER_" -pw "$PASS" >/dev/null 2>&1; then
        log "SYSDBA password set"
    else
        # Unknown old password: set it in the security database without the server.
        log "setting the SYSDBA password in embedded mode"
        /etc/init.d/firebird3.0 stop >/dev/null || true
        echo "ALTER USER $USER_ PASSWORD '$PASS'; COMMIT;" |
            runuser -u firebird -- isql-fb -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb
        /etc/init.d/firebird3.0 start >/dev/null
        sleep 2
    fi
    if [ -f "$PWFILE" ]; then
        sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$PASS\"/" "$PWFILE"
    fi
    gsec -user "$USER_" -password "$PASS" -display >/dev/null
fi

isql() { isql-fb -q -bail -user "$USER_" -password "$PASS" "$@"; }

# The WC database lies in a folder of its own: the exports keep their DBF templates (_etalon_dbf,
# and _import_dbf for the personification's DBF export (WC/Reports/PffExportToDbf)) and write their files (_export) beside it.
install -d -o firebird -g firebird "$(dirname "${WC[2]}")" "$(dirname "${ADM[2]}")"
install -d "$(dirname "${WC[2]}")/_export"
for templates in _etalon_dbf _import_dbf; do
    if [ -d "$ROOT/db/$templates" ]; then
        install -d "$(dirname "${WC[2]}")/$templates"
        cp "$ROOT"/db/$templates/* "$(dirname "${WC[2]}")/$templates/"
    fi
done

# 3. The databases.
create() { # host port path script extra-sql
    local dsn="$1/$2:$3"
    if [ "$RECREATE" = 1 ] && echo "quit;" | isql "$dsn" >/dev/null 2>&1; then
        log "dropping $3"
        echo "DROP DATABASE;" | isql "$dsn"
    fi
    if echo "quit;" | isql "$dsn" >/dev/null 2>&1; then
        log "$3 exists"
        return
    fi
    log "creating $3 from ${4#"$ROOT"/}"
    {
        echo "SET NAMES UTF8;"
        echo "CREATE DATABASE '$dsn' PAGE_SIZE 8192 DEFAULT CHARACTER SET WIN1251;"
        cat "$4"
        printf '%s\n' "$5"
        echo "COMMIT;"
    } | isql
}

q() { printf "'%s'" "${1//\'/\'\'}"; }

create "${ADM[0]}" "${ADM[1]}" "${ADM[2]}" "$ROOT/db/adm.sql" ""
# The WC users table holds the DB login: ManagerConnectionSystem.getCurrentUserId looks it up there.
create "${WC[0]}" "${WC[1]}" "${WC[2]}" "$ROOT/db/wc.sql" \
    "INSERT INTO USERSPROG (ID_USERSPROG, LOGIN, PASSW, FIO, ROLENAME, USER_ID, MODEL_ID) VALUES (1, $(q "$USER_"), $(q "$PASS"), 'Адміністратор', 'ADMIN', 1, 0); SET GENERATOR GEN_USERSPROG_ID TO 1;"

# 4. The support and update server of the <updateserver> element: an FTP server (python3-pyftpdlib)
#    on this machine with the account and the folders (url, uploadurl) that config.xml names.
FTPROOT=/srv/talnovio-ftp
mapfile -t FTP < <(python3 - "$CONFIG" <<'EOF'
import sys, xml.etree.ElementTree as ET, urllib.parse as U
e = ET.parse(sys.argv[1]).getroot().find('updateserver')
if e is not None:
    u, l = U.urlsplit(e.get('url')), U.urlsplit(e.get('uploadurl'))
    print(u.hostname, u.port or 21, e.get('user'), e.get('password'), u.path.strip('/'), l.path.strip('/'), sep='\n')
EOF
)
if [ ${#FTP[@]} -gt 0 ]; then
    install -d "$FTPROOT/${FTP[4]}" "$FTPROOT/${FTP[5]}"
    if ! (exec 3<>/dev/tcp/127.0.0.1/"${FTP[1]}") 2>/dev/null; then
        log "starting the FTP server on ${FTP[0]}:${FTP[1]} ($FTPROOT)"
        setsid -f /usr/bin/python3 -m pyftpdlib -i "${FTP[0]}" -p "${FTP[1]}" -d "$FTPROOT" -w \
            -u "${FTP[2]}" -P "${FTP[3]}" </dev/null >/var/log/talnovio-ftp.log 2>&1
        for _ in $(seq 1 30); do
            (exec 3<>/dev/tcp/127.0.0.1/"${FTP[1]}") 2>/dev/null && break
            sleep 1
        done
    fi
fi
log "done"
