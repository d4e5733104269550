#!/bin/sh
# Stand-in for convert.bat, the SQLite-to-SQL-Server converter that SynchronizeData (002) starts and
# that is not in the project. SQL Server does not run here, so this copies the table <sqliteTable> of
# the SQLite database file <sqliteSchema> (via Debian's sqlite3) into a SQL script named
# <sqlServerSchema>.<sqlServerTable>.sql in the working folder, and prints what it did.
# Called as: convert.bat <sqliteTable> <sqlServerTable> <sqliteSchema> <sqlServerSchema>
if [ "$#" -ne 4 ]; then
	echo "convert.bat: 4 Parameter erwartet: <sqliteTable> <sqlServerTable> <sqliteSchema> <sqlServerSchema>" >&2
	exit 1
fi
sqliteTable="$1"
sqlServerTable="$2"
sqliteSchema="$3"
sqlServerSchema="$4"
target="[$sqlServerSchema].[$sqlServerTable]"
out="$sqlServerSchema.$sqlServerTable.sql"

if [ ! -f "$sqliteSchema" ]; then
	echo "convert.bat: SQLite-Datenbank $sqliteSchema nicht gefunden" >&2
	exit 1
fi
create=$(sqlite3 -cmd ".parameter set @t '$sqliteTable'" "$sqliteSchema" \
	"SELECT sql || ';' FROM sqlite_master WHERE type = 'table' AND name = @t;") || exit 1
if [ -z "$create" ]; then
	echo "convert.bat: Tabelle $sqliteTable nicht in $sqliteSchema" >&2
	exit 1
fi
{
	printf '%s\n' "$create" | sed "1s/^CREATE TABLE [^(]*(/CREATE TABLE $target (/"
	sqlite3 -cmd ".mode insert convert_target" "$sqliteSchema" "SELECT * FROM \"$sqliteTable\";" \
		| sed "s/^INSERT INTO convert_target VALUES/INSERT INTO $target VALUES/"
} > "$out" || exit 1
rows=$(grep -c -F "INSERT INTO $target VALUES" "$out")
echo "$sqliteSchema:$sqliteTable -> $target: $rows Zeilen nach $out geschrieben"
