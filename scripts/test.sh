#!/usr/bin/env bash
# Builds the solution and runs every test under Mono and Xvfb, with the servers the tests need.
# Each test namespace runs in its own process (Mono's libgdiplus can abort a long GUI run on its own); a namespace
# that ends with no totals (a native crash, a hang, a display that did not come up) is run once more. Arguments go to the runner instead (a subset).
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Enterprise.sln -v q -nologo || exit 1
[ -f scripts/services.sh ] && { bash scripts/services.sh start || exit 1; }
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp) && home=$(mktemp -d) || exit 1
trap 'rm -rf "$out" "$home"' EXIT
# each run gets an empty home: Mono's file dialogs keep their last folder there (~/.mono/mwf_config), and a folder
# that a test made and removed sends the next dialog to a missing Desktop, whose error box then waits for a click
run() { rm -rf "$home" && mkdir "$home"; HOME="$home" timeout -k 10 300 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none "$@" 2>&1 | tee "$out"; }
if [ $# -gt 0 ]; then
  run "$@"; rc=${PIPESTATUS[0]}
else
  rc=0; t=0; e=0; f=0; s=0
  for ns in $(grep -h '^namespace Tests\.' tests/*/*.cs | awk '{print $2}' | sort -u); do
    for try in 1 2; do
      run -namespace "$ns"
      line=$(grep -E 'Total: [0-9]+, Errors' "$out" | tail -1)
      grep -q 'Could not open display' "$out" && line=""
      [ -n "$line" ] && break
      echo "== $ns ended with no totals (try $try)"
    done
    [ -z "$line" ] && { e=$((e + 1)); rc=1; continue; }
    read -r t1 e1 f1 s1 <<<"$(sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/' <<<"$line")"
    t=$((t + t1)); e=$((e + e1)); f=$((f + f1)); s=$((s + s1))
  done
  echo "=== ALL NAMESPACES ==="
  echo "   Tests  Total: $t, Errors: $e, Failed: $f, Skipped: $s"
  [ $((e + f)) -eq 0 ] || rc=1
fi
[ -f scripts/services.sh ] && bash scripts/services.sh stop
exit $rc
