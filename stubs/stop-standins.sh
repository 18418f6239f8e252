#!/bin/bash
# Stops the stand-ins that start-standins.sh started.
pkill -f 'stubs/sqlserver/tds_server.py|sqlserver/tds_server.py' ; pkill -f 'erp/erp_server.py' ; true
