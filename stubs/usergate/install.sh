#!/bin/sh
# Stand-in UserGate 5 installer: lays out a UserGate folder in the folder it is given and
# registers it as UserGate does (registry value DefaultDir, service "usergate").
# Usage: install.sh FOLDER
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$1/logging" "$1/Administrator"
dir=$(cd "$1" && pwd)/
cp "$here/usergate.exe" "${dir}usergate.exe"
cp "$here/usergate.exe" "${dir}Administrator/Administrator.exe"
echo "[UserGate]" > "${dir}config.cfg"
echo "UserGate log database" > "${dir}log.mdb"
echo "$(date '+%d.%m.%Y %H:%M:%S') UserGate installed" > "${dir}logging/usergate.log"
csharp -e "
var odbc = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\ODBC\ODBC.INI\USERGATE\");
odbc.SetValue(\"DefaultDir\", \"$dir\");
odbc.Close();
var service = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SYSTEM\CurrentControlSet\Services\usergate\");
service.SetValue(\"ImagePath\", \"${dir}usergate.exe\");
service.SetValue(\"DisplayName\", \"usergate\");
service.Close();"
echo "UserGate stand-in installed in $dir"
