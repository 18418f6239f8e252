#!/usr/bin/env python3
"""ERP REST stand-in: a small HTTP server on loopback that plays the ERP's REST service
for KF_BAL.RestServices (see README). It answers, from the data file beside it (data.json):

  POST /entity/auth/login    JSON name, password, company (branch, locale ignored); sets the session cookie
  POST /entity/auth/logout   ends the session
  GET  /entity/Default/23.200.001/{SalesOrder|Contact|StockItem|NonStockItem}/[key/...]
       with $filter (Field eq 'text', Field eq datetimeoffset'yyyy-MM-dd', Field eq 123, joined by 'and'),
       $expand (linked parts: ShipToAddress, ShipToContact, Details) and
       $custom (View.Field, or Part/View.Field for a linked part such as Details).

Every field is sent wrapped as {"value": ...}, custom fields as {"type": ..., "value": ...}, dates as
ISO text with this machine's offset. Repeated slashes in the path are the same as one.
A GET without a live session cookie gets 401, an unknown entity or key 404, a filter it can't read 400.

Run: python3 stubs/erp/erp_server.py [--port N]   (listens on 127.0.0.1:18085)
"""
import argparse
import datetime
import json
import os
import re
import secrets
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

DATA = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json")))
ENTITIES = {name.lower(): name for name in DATA["keys"]}
API = "/entity/default/23.200.001/"
COOKIE = "ASP.NET_SessionId"
DATE = re.compile(r"^\d{4}-\d{2}-\d{2}$")
CLAUSE = re.compile(r"^\s*(\w+)\s+eq\s+(?:(datetimeoffset)?'((?:[^']|'')*)'|(-?[\d.]+))\s*$")
sessions = set()


def value(v):
    # A date is midnight of that day on this machine, with its offset, as the ERP sends dates.
    if isinstance(v, str) and DATE.match(v):
        return datetime.datetime.strptime(v, "%Y-%m-%d").astimezone().isoformat()
    return v


def custom_type(v):
    if isinstance(v, bool):
        return "CustomBooleanField"
    if isinstance(v, str):
        return "CustomStringField"
    return "CustomIntField" if isinstance(v, int) else "CustomDecimalField"


def shape(rec, row, expand, custom, part=""):
    """One record as the ERP sends it: linked parts only when expanded, custom fields only when asked."""
    out = {"id": str(uuid.uuid5(uuid.NAMESPACE_OID, json.dumps(rec, sort_keys=True))), "rowNumber": row}
    for k, v in rec.items():
        if k == "custom":
            continue
        if isinstance(v, list):
            if k in expand:
                out[k] = [shape(x, i + 1, (), custom, k) for i, x in enumerate(v)]
        elif isinstance(v, dict):
            if k in expand:
                out[k] = shape(v, 1, (), custom, k)
        else:
            out[k] = {"value": value(v)}
    out["custom"] = {}
    for spec in custom:
        where, _, field = spec.rpartition(".")
        owner, _, view = where.rpartition("/")
        fields = rec.get("custom", {}).get(view, {})
        if owner == part and field in fields:
            out["custom"].setdefault(view, {})[field] = {"type": custom_type(fields[field]), "value": fields[field]}
    return out


def matches(rec, clauses):
    for field, is_date, text, number in clauses:
        if field not in rec:
            return False
        have = rec[field]
        if number:
            if str(have) != number:
                return False
        elif is_date:
            if str(have)[:10] != text.replace("''", "'")[:10]:
                return False
        elif str(have) != text.replace("''", "'"):
            return False
    return True


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def reply(self, status, body=None, headers=()):
        data = b"" if body is None else json.dumps(body).encode()
        self.send_response(status)
        for h in headers:
            self.send_header(*h)
        if body is not None:
            self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        if "chunked" in self.headers.get("Transfer-Encoding", "").lower():
            data = b""
            while True:
                size = int(self.rfile.readline().split(b";")[0], 16)
                chunk = self.rfile.read(size + 2)[:size]
                if size == 0:
                    return data
                data += chunk
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def session(self):
        for part in self.headers.get("Cookie", "").split(";"):
            name, _, val = part.strip().partition("=")
            if name == COOKIE and val in sessions:
                return val
        return None

    def path_parts(self):
        url = urlsplit(self.path)
        return re.sub("/+", "/", url.path), parse_qs(url.query, keep_blank_values=True)

    def do_POST(self):
        path, _ = self.path_parts()
        raw = self.body()
        if path.lower() == "/entity/auth/login":
            try:
                creds = json.loads(raw.decode("utf-8-sig") or "{}")
            except ValueError:
                return self.reply(400, {"message": "The request body is not JSON."})
            login = DATA["login"]
            if any(creds.get(k) != login[k] for k in login):
                return self.reply(401, {"message": "Invalid credentials. Please try again."})
            token = secrets.token_hex(16)
            sessions.add(token)
            return self.reply(204, headers=[("Set-Cookie", "%s=%s; path=/; HttpOnly" % (COOKIE, token))])
        if path.lower() == "/entity/auth/logout":
            sessions.discard(self.session())
            return self.reply(204)
        self.reply(404, {"message": "No such resource."})

    def do_GET(self):
        path, query = self.path_parts()
        if not path.lower().startswith(API):
            return self.reply(404, {"message": "No such resource."})
        if not self.session():
            return self.reply(401, {"message": "You are not logged in."})
        segments = [unquote(s) for s in path[len(API):].split("/") if s]
        entity = ENTITIES.get(segments[0].lower()) if segments else None
        if not entity:
            return self.reply(404, {"message": "No such entity."})
        keys, key = DATA["keys"][entity], segments[1:]
        expand = [x.strip() for x in query.get("$expand", [""])[0].split(",") if x.strip()]
        custom = [x.strip() for x in query.get("$custom", [""])[0].split(",") if x.strip()]
        clauses = []
        text = query.get("$filter", [""])[0]
        for part in re.split(r"\s+and\s+", text.strip(), flags=re.I) if text.strip() else []:
            m = CLAUSE.match(part)
            if not m:
                return self.reply(400, {"message": "Cannot read the filter: " + part})
            clauses.append(m.groups())
        records = [r for r in DATA[entity] if matches(r, clauses)]
        if key:
            found = [r for r in records if len(key) == len(keys) and [str(r[k]) for k in keys] == key]
            if not found:
                return self.reply(404, {"message": "No entity satisfies the condition."})
            return self.reply(200, shape(found[0], 1, expand, custom))
        self.reply(200, [shape(r, i + 1, expand, custom) for i, r in enumerate(records)])


if __name__ == "__main__":
    ap = argparse.ArgumentParser(description="ERP REST stand-in")
    ap.add_argument("--port", type=int, default=18085)
    port = ap.parse_args().port
    print("ERP REST stand-in on 127.0.0.1:%d" % port, flush=True)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
