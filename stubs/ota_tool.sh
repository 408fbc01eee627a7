#!/usr/bin/env bash
# A plain stand-in for the OTA tool, a host program that is not rebuilt: it opens the tool's window
# as stubs/user32.c keeps windows and prints each message line that it gets, until it is stopped.
pipe="${USER32_DIR:-/tmp}/Cusb_ota_toolDlg|CD26 SE FW OTA Tool"
[ -p "$pipe" ] || mkfifo "$pipe"
exec cat <>"$pipe"
