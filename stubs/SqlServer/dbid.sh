#!/usr/bin/env bash
# Points a dbid of the program at the SQL Server stand-in on this machine: writes the values that
# BririZaDatabase.LoadDbId reads from HKCU\Software\Valdafen System Design\<dbid> into Mono's
# file-based registry (~/.mono/registry).  Usage: dbid.sh DBID PORT [SERVICES_URL]
# SERVICES_URL, when given, is the address of the HTTP stand-ins (the Obtedex sign-in reads it).
set -euo pipefail
dbid=$1 port=$2
dir="$HOME/.mono/registry/CurrentUser/software/valdafen system design/$(echo "$dbid" | tr '[:upper:]' '[:lower:]')"
mkdir -p "$dir"
{
  echo "<values>"
  echo "<value name=\"DBSERVER\" type=\"string\">127.0.0.1,$port</value>"
  echo "<value name=\"DBNAME\" type=\"string\">Valdafen</value>"
  echo "<value name=\"DBUSERID\" type=\"string\">forbrug</value>"
  echo "<value name=\"DBPASSWORD\" type=\"string\">$(printf 'standin' | base64)</value>"
  echo "<value name=\"INTEGRATED_SECURITY\" type=\"string\"></value>"
  if [ -n "${3:-}" ]; then echo "<value name=\"OBTEDEXSERVERADDRESS\" type=\"string\">$3</value>"; fi
  echo "</values>"
} > "$dir/values.xml"
