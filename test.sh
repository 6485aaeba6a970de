#!/usr/bin/env bash
# Installs what is missing, builds everything, runs all tests; ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null 2>&1 && [ -f /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] || need+=(mono-devel libmono-sqlite4.0-cil)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
command -v xvfb-run >/dev/null 2>&1 || need+=(xvfb)
command -v xauth >/dev/null 2>&1 || need+=(xauth)
command -v cc >/dev/null 2>&1 || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}" || exit 1
fi
export MONO_IOMAP=all
dotnet build Build.sln -c Release -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
out=tests/bin/Release/net48
# Mono's X11 WinForms driver now and then dies of a SIGSEGV inside an X call (XplatUIX11, during DoEvents), which
# ends the whole run without results. A run that ended so, and only so, is run once more; failed tests never are.
for attempt in 1 2; do
  rm -f tests/bin/xunit-results.xml tests/bin/xunit-console.txt
  timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/xunit.console.exe" "$out/Tests.dll" \
    -noshadow -parallel none -xml tests/bin/xunit-results.xml 2>&1 | tee tests/bin/xunit-console.txt
  rc=${PIPESTATUS[0]}
  [ ! -f tests/bin/xunit-results.xml ] && grep -q 'Got a SIG[A-Z]* while executing native code' tests/bin/xunit-console.txt \
    && [ "$attempt" -eq 1 ] || break
  echo "The Mono runtime crashed in native code (above); the tests run once more."
done
# The console's summary line, when the run ended without writing the XML (e.g. the domain's unload timed out).
summary=$(grep -o 'Tests  Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' tests/bin/xunit-console.txt | tail -1)
if [ -f tests/bin/xunit-results.xml ]; then
  total=$(grep -o '<assembly [^>]*' tests/bin/xunit-results.xml | grep -o ' total="[0-9]*"' | grep -o '[0-9]*')
  failed=$(grep -o '<assembly [^>]*' tests/bin/xunit-results.xml | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
  errors=$(grep -o '<assembly [^>]*' tests/bin/xunit-results.xml | grep -o ' errors="[0-9]*"' | grep -o '[0-9]*')
  failed=$(( ${failed:-0} + ${errors:-0} ))
  echo "$(( ${total:-0} - failed )) passed, $failed failed"
  [ "$failed" -eq 0 ] && [ "$rc" -eq 0 ] && exit 0
elif [ -n "$summary" ]; then
  read -r total errors failed <<< "$(echo "$summary" | grep -o '[0-9]*' | tr '\n' ' ')"
  failed=$(( failed + errors ))
  echo "$(( total - failed )) passed, $failed failed"
  [ "$failed" -eq 0 ] && exit 0
else
  echo "0 passed, 1 failed"
fi
exit 1
