#!/usr/bin/env bash
# Builds the user32 stand-in and the program, then sends a message with and without the tool open.
cd "$(dirname "$0")" || exit 1
gcc -shared -fPIC -o stubs/user32.dll stubs/user32.c && ln -sf user32.dll stubs/User32.dll || exit 1
dotnet build src -o out || exit 1
export USER32_DIR=$(mktemp -d) LD_LIBRARY_PATH=stubs
pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1: got '$2'"; fi; }
check "no window" "$(dotnet out/sendmessage.dll 7 42)" "NO Window！"
stubs/ota_tool.sh >"$USER32_DIR/tool.out" & tool=$!
sleep 1
check "sent" "$(dotnet out/sendmessage.dll 7 42)" ""
sleep 1
kill $tool
check "tool got it" "$(cat "$USER32_DIR/tool.out")" "49152 7 42"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
