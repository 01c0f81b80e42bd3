#!/bin/bash
# Builds the program and its tests and runs them under Mono in a virtual display, with the ERP stand-in's
# PostgreSQL database (re)loaded and the ActiveMQ broker started first.
set -eo pipefail
cd "$(dirname "$0")/.."
if ! pg_lsclusters -h 2>/dev/null | grep -q online; then
    pg_ctlcluster 15 main start
fi
bash stubs/erp/load.sh
# the MQ tests (tests/ListenerTests.cs) need the ActiveMQ broker with its STOMP connector
bash stubs/MQ/start-activemq.sh
dotnet build tests/BarCode.Tests.csproj -nologo -v q
status=0
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
# Mono keeps its file dialog's last folder in ~/.mono/mwf_config; one left by a checkout that is gone makes the
# dialog stop on a message, so the tests run in a home of their own
home=$(mktemp -d)
trap 'rm -rf "$home"' EXIT
HOME="$home" xvfb-run -a mono "$runner" tests/bin/Debug/net48/BarCode.Tests.dll -parallel none "$@" | tee tests/bin/xunit.log || status=$?
summary=$(grep -aE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' tests/bin/xunit.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<< "$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<< "$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<< "$summary")
echo "tests: $((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $status
