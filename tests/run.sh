#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Xvfb with a settings folder of their own.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
XDG_CONFIG_HOME=$(mktemp -d) xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noshadow
