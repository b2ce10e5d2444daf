#!/usr/bin/env bash
# Starts the reader as its users run it, here under Xvfb (or on $DISPLAY when one is set), with
# MariaDB and the stand-ins for the quote service (user api, password secret) and the Flow server.
set -e
cd "$(dirname "$0")"
./setup-db.sh
dotnet build src -v q -nologo
python3 stubs/quote_service.py --port 8765 --user api --password secret --data stubs/quotes.json &
python3 -m http.server 8090 --bind 127.0.0.1 --directory stubs/flow >/dev/null 2>&1 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
export QUOTE_SERVICE_URL="http://127.0.0.1:8765/finance/v2/reference?securities={0}&fields=NAME,PX_LAST,CHG_NET_1D,PX_VOLUME,LAST_UPDATE"
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
if [ -n "$DISPLAY" ]; then
  mono src/bin/Debug/net48/dummyReader.exe
else
  xvfb-run -a -s "-screen 0 1024x768x24" mono src/bin/Debug/net48/dummyReader.exe
fi
