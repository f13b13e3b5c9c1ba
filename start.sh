#!/bin/bash
# Starts the program on this machine: builds it if needed, starts the stand-ins (patch text
# server, mail server, installed game folder; see README) and runs it under Mono from its output
# folder. The stand-ins stop when the program exits.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
OUT=$ROOT/src/bin/Debug/net48

dotnet build src/solleTiaLauncher.csproj -nologo -v q

free_port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
PATCH_PORT=$(free_port)
SMTP_PORT=$(free_port)
MAIL_DIR=${MAIL_DIR:-$OUT/mail}

python3 -m http.server "$PATCH_PORT" --bind 127.0.0.1 --directory "$ROOT/stubs" >/dev/null 2>&1 &
PIDS=$!
python3 "$ROOT/stubs/smtp_server.py" "$SMTP_PORT" "$MAIL_DIR" &
PIDS="$PIDS $!"
trap 'kill $PIDS 2>/dev/null' EXIT

# Point the built settings at the stand-ins.
python3 scripts/set-appsettings.py "$OUT/solleTiaLauncher.exe.config" \
    "PatchTextUrl=http://127.0.0.1:$PATCH_PORT/patch/patch_kor.txt" \
    SmtpHost=127.0.0.1 "SmtpPort=$SMTP_PORT" SmtpEnableSsl=false

# The installed game: a folder registered as HKCU\SOFTWARE\Nexon\Mabinogi with two settings
# values, unless one is, and its two settings files under the Personal folder ($HOME).
REG=$HOME/.mono/registry/CurrentUser/software/nexon/mabinogi
if [ ! -f "$REG/values.xml" ]; then
    mkdir -p "$OUT/Mabinogi" "$REG"
    printf '<values>\n<value name="" type="string">%s</value>\n<value name="WindowMode" type="string">1</value>\n<value name="Resolution" type="string">1024x768</value>\n</values>\n' "$OUT/Mabinogi" > "$REG/values.xml"
fi
mkdir -p "$HOME/마비노기/설정"
for f in custom.alarm custom.keyboard; do
    [ -e "$HOME/마비노기/설정/$f" ] || echo "$f placeholder" > "$HOME/마비노기/설정/$f"
done

# LC_CTYPE gives the Korean ANSI code page (Encoding.Default is euc-kr, as on Korean Windows).
# LANG=C keeps Mono's invariant collation: its ko-KR one ignores the lone consonants (ㄱ, ㄴ, ...)
# in culture-sensitive IndexOf, so every 초성 search would match every question.
cd "$OUT"
export LANG=C LC_CTYPE=ko_KR.EUC-KR MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    xvfb-run -a mono solleTiaLauncher.exe "$@"
else
    mono solleTiaLauncher.exe "$@"
fi
