#!/bin/bash
# Builds everything, the stand-ins of stubs/ too, and runs the tests; ends with "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build -c Release tests/Tests.csproj
dotnet build -c Release Melratia.wdapi_dotnet/examples/MarshalExample.csproj
mono Melratia.wdapi_dotnet/examples/bin/Release/net48/MarshalExample.exe
for dir in fennera/bin/Release/net48 tests/bin/Release/net48; do
    gcc -shared -fPIC -pthread -o "$dir/libwdapi900.so" stubs/wdapi900/wdapi900.c
    mcs -out:"$dir/KillDLM.exe" stubs/hosts/KillDLM.cs
    mcs -out:"$dir/loader.exe" stubs/hosts/loader.cs
done
cd tests/bin/Release/net48
status=0
PATH="$PWD/../../../../stubs/hosts:$PATH" xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" Tests.dll -noshadow -xml results.xml "$@" || status=$?
passed=$(grep -o 'passed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-0} failed"
exit $status
