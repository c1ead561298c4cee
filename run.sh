#!/usr/bin/env bash
# Builds stock.exe and runs it under Mono on the DISPLAY it is given. Run it as root: Program.Main
# opens the window only for an administrator. MONO_IOMAP=all lets the paths that the code joins
# with '\' name the files beside the exe. The registry is left as it is: the trial counts on.
# The quote stand-in (stubs/quote-server, prices from its quotes.txt) runs beside the program as
# its HTTP proxy, set for the program alone, and stops when the program ends.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/stock.csproj -nologo -v q
dotnet build stubs/quote-server/QuoteServer.csproj -nologo -v q
mono stubs/quote-server/bin/Debug/net48/QuoteServer.exe stubs/quote-server/quotes.txt &
server=$!
trap 'kill $server' EXIT
http_proxy=http://127.0.0.1:8765 MONO_IOMAP=all mono src/bin/Debug/net48/stock.exe
