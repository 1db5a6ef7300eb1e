#!/usr/bin/env bash
# Builds the program and the tests, then runs the tests under Xvfb; they start the stand-ins themselves.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests -c Release -nologo -v q
MONO_IOMAP=all xvfb-run -a mono tests/bin/Release/net48/IPviaEmail.Tests.exe "$@"
