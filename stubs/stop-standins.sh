#!/bin/bash
# Stops the stand-ins that start-standins.sh started.
cd "$(dirname "$0")"
for f in sqlserver.pid erp.pid; do [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null; rm -f "$f"; done
true
