#!/usr/bin/env bash
# Starts JALRAZO on this machine after the README's build: the web platform stand-in in the
# background, the launcher configuration (table f_w) in the folder given as TEMP where there is
# none, then the program under Mono. Extra arguments go to the program (a user name logs in
# without password).
set -u
raiz="$(cd "$(dirname "$0")/.." && pwd)"
temp="${JALRAZO_TEMP:-/tmp/jalrazo}"
mkdir -p "$temp"
(cd "$temp" && exec mono "$raiz/stubs/FentefenPlatform/bin/Debug/net48/FentefenPlatform.exe") &
servidor=$!
trap 'kill $servidor 2>/dev/null' EXIT
if [ ! -f "$temp/NucleoPWDesktopConfig.xml" ]; then
    cat > "$temp/NucleoPWDesktopConfig.xml" <<FIN
<ds><f_w><RUTA>$raiz/stubs/datos</RUTA><EJECUTABLE>$raiz/stubs/NucleoFox/nucleofox</EJECUTABLE><EMPRESA>EMPRESA1</EMPRESA></f_w></ds>
FIN
fi
cd "$raiz/JALRAZO/bin/Debug/net48"
MONO_IOMAP=all TEMP="$temp" WINDIR="$temp" USERPROFILE="$temp" USERNAME="${USERNAME:-$(id -un)}" mono JALRAZO.exe "$@"
