#!/usr/bin/env bash
# Starts what the programs and the tests use on this machine: Xvfb on :99, MariaDB on
# 127.0.0.1 with the database and user of Paie's App.config, and the SMTP sink of the e-mailer.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! xdpyinfo -display :99 >/dev/null 2>&1 && ! pgrep -f "Xvfb :99" >/dev/null; then
  (Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &)
fi
sleep 1
bash scripts/start-smtp-sink.sh
