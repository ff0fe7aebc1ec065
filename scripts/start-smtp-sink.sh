#!/usr/bin/env bash
# Starts the SMTP sink that stands in for the mail server of the payslip e-mailer (003):
# Debian's python3-aiosmtpd on 127.0.0.1, keeping every message it receives in a maildir.
# Does nothing if something already listens on that port.
# Usage: bash scripts/start-smtp-sink.sh   (port 2525, as in 003_WindowsFormsApplication1/ParametresSmtp.xml;
# maildir SMTP_SINK_DIR, default /tmp/paie-smtp-sink, where the tests read the messages)
set -euo pipefail

port=2525
dir="${SMTP_SINK_DIR:-/tmp/paie-smtp-sink}"

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }

if listening; then
  exit 0
fi

mkdir -p "$dir/cur" "$dir/new" "$dir/tmp"
nohup setsid /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$port" \
  -c aiosmtpd.handlers.Mailbox "$dir" >"$dir.log" 2>&1 </dev/null &

for _ in $(seq 1 50); do
  if listening; then
    exit 0
  fi
  sleep 0.1
done
echo "start-smtp-sink: nothing listens on 127.0.0.1:$port (see $dir.log)" >&2
exit 1
