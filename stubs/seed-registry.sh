#!/usr/bin/env bash
# Stand-in for the device registry: seeds Mono's user registry with the value TimeTrackMobile
# reads (TTSystem's static constructor): HKCU\Software\Microsoft\Shell, HasKeyboard = 1 (DWORD),
# i.e. the device has a hardware keyboard.
# Mono keeps HKCU under $HOME/.mono/registry/CurrentUser/, one folder per key (lower case), the
# key's values in values.xml. Usage: seed-registry.sh [home-dir]   (default: $HOME). Idempotent:
# other values in the file are kept, HasKeyboard is set to 1.
set -e
home="${1:-$HOME}"
dir="$home/.mono/registry/CurrentUser/software/microsoft/shell"
file="$dir/values.xml"
line='<value name="HasKeyboard" type="int">1</value>'
mkdir -p "$dir"
if [ ! -s "$file" ] || ! grep -q '</values>' "$file"; then
    printf '<values>\n%s\n</values>\n' "$line" > "$file"
else
    # Drop any earlier HasKeyboard value (Mono writes it across two lines), then add ours.
    perl -0pi -e 's{<value\s+name="HasKeyboard"[^>]*>[^<]*</value>\s*}{}g; s{</values>}{'"$line"'\n</values>}' "$file"
fi
