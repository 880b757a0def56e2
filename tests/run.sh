#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono inside Xvfb and ends with
# "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build -nologo -v q -clp:ErrorsOnly tests/BRAROVO.Tests.csproj || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/bin/Debug/net48
MONO_IOMAP=all timeout 1800 xvfb-run -a -s "-screen 0 1280x900x24" mono "$runner" "$out/BRAROVO.Tests.dll" -noshadow -parallel none -xml "$out/results.xml"
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
except Exception:
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
