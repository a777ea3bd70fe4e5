#!/usr/bin/env bash
# Builds the solution and runs every test under Mono and Xvfb, with the servers the tests need.
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Enterprise.sln -v q -nologo || exit 1
[ -f scripts/services.sh ] && { bash scripts/services.sh start || exit 1; }
timeout -k 10 3000 xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -parallel none "$@"
rc=$?
[ -f scripts/services.sh ] && bash scripts/services.sh stop
exit $rc
