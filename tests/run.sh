#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb, one at a time (WinForms).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build LayoutDisplayPluginLib.slnx
out=tests/bin/Debug/net48
xvfb-run -a mono "$out/xunit.console.exe" "$out/LayoutDisplayPluginLib.Tests.dll" -noappdomain -parallel none
