#!/usr/bin/env bash
# The samples' start.
#   ./run.sh <Sample> [args]  runs bin/<Sample>.exe under Mono (Hello, Classification, ...)
#   ./run.sh test             builds Samples.sln and runs the tests under Mono
# It writes the registry values that FceConfig reads, as the SDK's installer would have left
# them: SamplesFolder = Samples/, DllFolder = the build output, licence values empty.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
export MONO_REGISTRY_PATH="$root/registry" MONO_IOMAP=all
key="$MONO_REGISTRY_PATH/LocalMachine/software/torlatix/sdk/12/flexicapture sdk/samples"
mkdir -p "$key"
cat > "$key/values.xml" <<EOF
<values>
<value name="SamplesFolder" type="string">$root/Samples/</value>
<value name="DllFolder" type="string">$root/bin/</value>
<value name="License" type="string"></value>
<value name="LicensePath" type="string"></value>
<value name="LicensePwd" type="string"></value>
</values>
EOF
sample=${1:?usage: ./run.sh <Sample>|test}
shift
if [ "$sample" = test ]; then
    dotnet build "$root/Samples.sln" -nologo -v:q
    runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)
    exec mono "$runner/xunit.console.exe" "$root/bin/Samples.Tests.dll" "$@"
fi
exec mono "$root/bin/$sample.exe" "$@"
