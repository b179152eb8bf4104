# Shared by start.sh and .ci/run (sourced, not run): installs what the site uses and makes its databases.
SITE_DB=WelteTraDB
TEST_DB=WelteTraDB_test
DB_USER=weltetra
DB_PASSWORD=weltetra

install_packages() {
    local missing="" p
    for p in mono-complete mono-fastcgi-server4 nginx-light mariadb-server; do
        dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
    done
    if [ -n "$missing" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
    fi
}

start_database() {
    # The server's own output goes to a file: left on ours, it would hold the caller's pipe open.
    mysqladmin ping >/dev/null 2>&1 || service mariadb start > /tmp/lanrivex-mariadb.log 2>&1 < /dev/null \
        || { cat /tmp/lanrivex-mariadb.log; return 1; }
}

# make_database NAME [fresh]: creates NAME, its user and the schema when NAME does not exist yet;
# with "fresh" an existing NAME is dropped first (for the tests' own database only).
make_database() {
    if [ "${2:-}" = fresh ]; then
        mysql -e "DROP DATABASE IF EXISTS \`$1\`"
    fi
    if [ -z "$(mysql -N -e "SHOW DATABASES LIKE '$1'")" ]; then
        mysql -e "CREATE DATABASE \`$1\`; CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASSWORD'; GRANT ALL ON \`$1\`.* TO '$DB_USER'@'localhost';"
        if [ -s src/App_Data/WelteTraDB.sql ]; then
            mysql "$1" < src/App_Data/WelteTraDB.sql
        fi
    fi
}
