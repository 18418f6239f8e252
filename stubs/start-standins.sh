#!/bin/bash
# Starts the SQL Server stand-in (127.0.0.1:14330) and the ERP stand-in
# (127.0.0.1:18085) in the background unless something already listens there,
# and waits until both answer. Their output goes to stubs/*.log, their process ids to stubs/*.pid.
cd "$(dirname "$0")"
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
start() {
    listening "$1" && return 0
    nohup python3 -B "$2" > "$3.log" 2>&1 &
    echo $! > "$3.pid"
    for i in $(seq 1 100); do listening "$1" && return 0; sleep 0.1; done
    echo "stand-in $2 did not start, see stubs/$3.log" >&2; return 1
}
start 14330 sqlserver/tds_server.py sqlserver && start 18085 erp/erp_server.py erp
