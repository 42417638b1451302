#!/bin/bash
# Prepares the environment and runs the tests; extra args go to dotnet test.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
exec dotnet test tests "$@"
