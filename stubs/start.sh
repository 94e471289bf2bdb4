#!/usr/bin/env bash
# Starts the updater from a fresh install folder, with Python's static server on this machine
# standing in for the update server and serving stubs/DownloadedProgram.cs, built under the
# URL's path, as the new program.
set -e
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q
url=$(sed -n 's/.*key="UpdateUrl" value="\(.*\)".*/\1/p' src/App.config)
path=${url#*://*/}
name=${url##*/}
port=${PORT:-8765}
run=$(mktemp -d)
mkdir -p "$run/app" "$(dirname "$run/served/$path")"
mcs -nologo -out:"$run/served/$path" stubs/DownloadedProgram.cs
cp -r src/bin/Debug/net48/. "$run/app"
echo "old copy" > "$run/app/$name"
sed -i "s|$url|http://127.0.0.1:$port/$path|" "$run/app/Updater.exe.config"
python3 -m http.server --bind 127.0.0.1 "$port" --directory "$run/served" 2>/dev/null &
server=$!
trap 'kill $server' EXIT
cd "$run/app"
[ -n "$DISPLAY" ] || xvfb=(xvfb-run -a)
MONO_IOMAP=all "${xvfb[@]}" mono Updater.exe
cmp -s "$name" "$run/served/$path" && echo "$run/app/$name is now the served program."
