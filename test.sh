#!/usr/bin/env bash
# Builds every project of ZENTALIO.sln into bin/ and runs the xunit tests under Mono (windows under Xvfb).
set -eu
cd "$(dirname "$0")"
dotnet build ZENTALIO.sln -nologo -v:q -clp:ErrorsOnly
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
set +e
# A home of its own: the run starts from no settings (Mono's registry, the file dialog's last folder) and leaves the user's alone.
HOME=$(mktemp -d) xvfb-run -a mono "$runner" bin/ZENTALIO.Tests.dll -noshadow -parallel none | tee bin/tests.log
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: "N passed, N failed".
awk '/Total: /{gsub(",","");for(i=1;i<=NF;i++){if($i=="Total:")t+=$(i+1);if($i=="Errors:")e+=$(i+1);if($i=="Failed:")f+=$(i+1);if($i=="Skipped:")s+=$(i+1)}}END{printf "%d passed, %d failed, %d skipped\n",t-e-f-s,f+e,s}' bin/tests.log
exit $rc
