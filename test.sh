#!/usr/bin/env bash
# Builds everything, starts the stand-in AMP server (stubs/AmpServer), waits until it answers,
# runs the tests against it, and stops it.
set -eu
cd "$(dirname "$0")"
dotnet build NorroVio.AMPNet.slnx
dotnet stubs/AmpServer/bin/Debug/net10.0/AmpServer.dll &
stub=$!
trap 'kill $stub' EXIT
for i in $(seq 100); do
	(exec 3<>/dev/tcp/127.0.0.1/18080) 2>/dev/null && break
	sleep 0.2
done
dotnet test NorroVio.AMPNet.slnx --no-build
