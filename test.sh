#!/bin/bash
# Installs what is missing (Debian packages and the Korean locale, as root), builds, and runs the
# tests under Xvfb from the test output folder with a HOME of their own.
set -e
cd "$(dirname "$0")"

missing=""
for pkg in mono-complete xvfb xauth locales fonts-nanum; do
    dpkg -s "$pkg" >/dev/null 2>&1 || missing="$missing $pkg"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
if ! locale -a | grep -qi '^ko_KR.euckr$'; then
    sed -i 's/^# *ko_KR.EUC-KR/ko_KR.EUC-KR/' /etc/locale.gen
    locale-gen
fi

dotnet build tests/solleTiaLauncher.Tests/solleTiaLauncher.Tests.csproj -nologo -v q

OUT=tests/solleTiaLauncher.Tests/bin/Debug/net48
# The runner's settings are the program's: the patch text is a file of the tests, the mail server
# stand-in is started by the report test on a free loopback port.
SMTP_PORT=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 scripts/set-appsettings.py "$OUT/xunit.console.exe.config" \
    "PatchTextUrl=file://$PWD/$OUT/patch_test.txt" \
    SmtpHost=127.0.0.1 "SmtpPort=$SMTP_PORT" SmtpEnableSsl=false

TEST_HOME=$(mktemp -d)
trap 'rm -rf "$TEST_HOME"' EXIT
cd "$OUT"
# The same locale as the start command (see start.sh).
HOME=$TEST_HOME LANG=C LC_CTYPE=ko_KR.EUC-KR MONO_IOMAP=all \
    xvfb-run -a mono xunit.console.exe solleTiaLauncher.Tests.dll -noappdomain "$@"
