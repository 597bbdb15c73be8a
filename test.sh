#!/bin/bash
D=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
service postgresql start || exit 1
"$D/db/create.sh" uid08029b_test || exit 1
dotnet build "$D/tests/UID08029B.Tests.csproj" || exit 1
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  "$D/tests/web/bin/UID08029B.Tests.dll" | tee /tmp/uid08029b-xunit.log
rc=${PIPESTATUS[0]}
S=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/uid08029b-xunit.log | tail -1)
[ -n "$S" ] || { echo "0 passed, 1 failed"; exit 1; }
read T E F K <<<"$(echo "$S" | grep -o '[0-9]*' | tr '\n' ' ')"
echo "$((T - F - K)) passed, $((F + E)) failed"
[ "$rc" = 0 ] && [ "$((F + E))" = 0 ] && [ "$T" -gt 0 ]
