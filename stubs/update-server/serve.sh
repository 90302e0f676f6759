#!/usr/bin/env bash
# Stand-in of the update server that admin/Admin_Update.aspx (WebApplication1) asks for a newer
# version; the real one is not part of this program. Python's http.server serves, on 127.0.0.1, a copy
# of a folder of static files: server.xml (the offered version and the files it lists) and the files.
# In the copy, @PORT@ in server.xml becomes the port, so the listed files are fetched from this server.
#   stubs/update-server/serve.sh [PORT [FOLDER]]     PORT 8600 (noodles/src/update/autoUpdate.xml),
#                                                    FOLDER root/ beside this script
set -euo pipefail
PORT=${1:-8600}
SRC=$(cd "${2:-$(dirname "$0")/root}" && pwd)
if ! command -v python3 >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq python3 >/dev/null
fi
DIR=${TMPDIR:-/tmp}/noodles-update-server-$PORT
rm -rf "$DIR"
mkdir -p "$DIR"
cp -r "$SRC"/. "$DIR"
sed -i "s/@PORT@/$PORT/g" "$DIR/server.xml"
exec python3 -m http.server "$PORT" --bind 127.0.0.1 --directory "$DIR"
