#!/usr/bin/env bash
# Builds Charm.sln and runs the tests under Mono; installs Mono and Xvfb first where they are missing.
set -u
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null 2>&1 || need+=(mono-complete)
command -v xvfb-run >/dev/null 2>&1 || need+=(xvfb)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}" || exit 1
fi
# The CouchDB tests talk to npm's pouchdb-server (in memory); the S3 and SNS tests to moto's server (preinstalled).
export CHARM_POUCHDB_DIR=${CHARM_POUCHDB_DIR:-/tmp/couch}
mkdir -p "$CHARM_POUCHDB_DIR"
[ -x "$CHARM_POUCHDB_DIR/node_modules/.bin/pouchdb-server" ] || (cd "$CHARM_POUCHDB_DIR" && npm install --no-audit --no-fund pouchdb-server@4.2.0 >/dev/null 2>&1) || echo "pouchdb-server could not be installed"
dotnet build Charm.sln -nologo -v q -clp:ErrorsOnly || { echo "build failed"; exit 1; }
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export MONO_IOMAP=all
export CHARM_DB_DIR=${CHARM_DB_DIR:-$(mktemp -d)}
out=$(mktemp)
# the desktop client's forms need an X display: without one the tests run under Xvfb
x=(); [ -n "${DISPLAY:-}" ] || x=(xvfb-run -a -s "-screen 0 1024x768x24")
"${x[@]}" mono "$runner" bin/Charm.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$out"
status=${PIPESTATUS[0]}
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
rm -f "$out"
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
