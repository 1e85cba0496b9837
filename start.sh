#!/usr/bin/env bash
# Starts the program: builds it, prepares run/ (C:/RENTARO/BPLUS.ini and the connection files),
# starts the SQL Server stand-in on 127.0.0.1:$POS_PORT and runs POS.exe under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export POS_ROOT=$PWD POS_PORT=${POS_PORT:-14330} POS_USER=sa POS_PASSWORD=${POS_PASSWORD:-Stand-in1}
dotnet build src -v q -nologo
dotnet build stubs/SqlServer -v q -nologo
mkdir -p run/C:/RENTARO run/data "run/D:/MenuItems" "run/D:/SupplierDetails" "run/D:/EmployeeDetails"
[ -f run/C:/RENTARO/BPLUS.ini ] || printf '[BSET]\nTERMINALDB=N\nPROCID=N\nHARDID=N\nGENERATEMCHNUID=N\nALOGINTEXT=POS\nUCHILDTYPE=N\nMOBNOLEN=10\nPHYSTOCKTYPE=N\nPATH=%s\nIMTCA=N\nHSNLENCMP=N\nHSNLEN=8\nCLEARSUPP=N\n' "$PWD/run" > run/C:/RENTARO/BPLUS.ini
(cd run && exec dotnet ../stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port "$POS_PORT" --data data --user "$POS_USER" --password "$POS_PASSWORD") > run/server.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until grep -q listening run/server.log; do sleep 0.2; kill -0 $server || { cat run/server.log; exit 1; }; done
csharp -r:src/bin/Debug/net48/POS.exe -r:System.Data db/setup.csx
cd run && LANG=en_GB.UTF-8 MONO_IOMAP=all mono ../src/bin/Debug/net48/POS.exe
