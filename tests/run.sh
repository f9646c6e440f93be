#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb, with settings and data files in a temporary folder.
set -eu
cd "$(dirname "$0")/.."
data=$(mktemp -d)
trap 'rm -rf "$data"' EXIT
dotnet build WordAccessories.slnx
XDG_CONFIG_HOME="$data/config" XDG_DATA_HOME="$data/data" xvfb-run -a dotnet test tests/WordAccessories.Tests.csproj --no-build "$@"
