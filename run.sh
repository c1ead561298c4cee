#!/usr/bin/env bash
# Builds stock.exe and runs it under Mono on the DISPLAY it is given. Run it as root: Program.Main
# opens the window only for an administrator. MONO_IOMAP=all lets the paths that the code joins
# with '\' name the files beside the exe. The registry is left as it is: the trial counts on.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/stock.csproj -nologo -v q
MONO_IOMAP=all mono src/bin/Debug/net48/stock.exe
