#!/usr/bin/env python3
"""SQL Server stand-in for local runs and tests.

Listens on loopback and answers SqlClient in TDS 7.4 without encryption (prelogin,
login, SQL batch, RPC, attention). The work is done on an in-memory SQLite database
built at each start from the *.sql files beside this script, in name order: the text
of a file before its first "-- PROCEDURE Name" line is run as schema and seed rows;
each such line starts the body of one stored procedure (SQLite statements that use
the caller's parameters as @Name). A result set whose columns are all named "@..."
sets output parameters instead of being sent. A SQL batch (or sp_executesql) runs as
it is. Parameter names lose surrounding spaces; bit, int and decimal arrive as numbers,
datetime as 'yyyy-MM-dd HH:mm:ss', uniqueidentifier as upper-case text. Result columns
go out as int, bigint, float or nvarchar. An unknown procedure is error 2812; a failing
statement is error 50000 with SQLite's message. Any login is accepted.

    python3 tds_server.py [--port 14330]     (stop it with Ctrl+C or by ending the process)
"""
import argparse, datetime, decimal, glob, os, re, socketserver, sqlite3, struct, threading, uuid

COLLATION = bytes.fromhex("0904d00034")  # Latin1_General_CI_AS, code page 1252
EPOCH = datetime.datetime(1900, 1, 1)
DB_LOCK = threading.Lock()
PROCS = {}
DB = None
SP_NAMES = {1: "sp_cursor", 10: "sp_executesql", 11: "sp_prepare", 12: "sp_execute", 13: "sp_prepexec"}
CURCMD = {"INSERT": 0xC3, "DELETE": 0xC4, "UPDATE": 0xC5, "REPLACE": 0xC3}


class SqlError(Exception):
    def __init__(self, number, msg):
        super().__init__(msg)
        self.number = number


def split_statements(text):
    """Split SQL text into complete SQLite statements."""
    out, cur = [], ""
    for part in text.split(";"):
        cur += part + ";"
        if sqlite3.complete_statement(cur):
            if cur.strip(" \t\r\n;"):
                out.append(cur.strip())
            cur = ""
    if cur.strip(" \t\r\n;"):
        out.append(cur.rstrip(";").strip())
    return out


def load_database(folder):
    global DB
    DB = sqlite3.connect(":memory:", check_same_thread=False, isolation_level=None)
    for path in sorted(glob.glob(os.path.join(folder, "*.sql"))):
        with open(path, encoding="utf-8") as f:
            parts = re.split(r"^--\s*PROCEDURE\s+(\S+)[^\n]*$", f.read(), flags=re.M)
        DB.executescript(parts[0])
        for i in range(1, len(parts), 2):
            PROCS[parts[i].lower()] = split_statements(parts[i + 1])


# ---- reading requests -------------------------------------------------------

class Reader:
    def __init__(self, data, pos=0):
        self.d, self.p = data, pos

    def take(self, n):
        v = self.d[self.p:self.p + n]
        self.p += n
        return v

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack("<H", self.take(2))[0]

    def u32(self):
        return struct.unpack("<I", self.take(4))[0]

    def bvarchar(self):
        return self.take(self.u8() * 2).decode("utf-16-le")


def read_type_info(r):
    t = r.u8()
    info = {"type": t}
    if t in (0x26, 0x68, 0x6D, 0x6F, 0x24):          # INTN BITN FLTN DATETIMN GUID
        info["len"] = r.u8()
    elif t in (0x6A, 0x6C):                           # DECIMALN NUMERICN
        info["len"], info["prec"], info["scale"] = r.u8(), r.u8(), r.u8()
    elif t in (0xE7, 0xA7, 0xEF, 0xAF):               # NVARCHAR VARCHAR NCHAR CHAR
        info["len"] = r.u16()
        r.take(5)
    elif t in (0xA5, 0xAD):                           # VARBINARY BINARY
        info["len"] = r.u16()
    elif t in (0x28,):                                # DATE
        pass
    elif t in (0x29, 0x2A, 0x2B):                     # TIME DATETIME2 DATETIMEOFFSET
        info["scale"] = r.u8()
    else:
        raise SqlError(8016, "Parameter type 0x%02X is not supported by the stand-in." % t)
    return info


def read_plp(r):
    total = r.take(8)
    if total == b"\xff" * 8:
        return None
    data = b""
    while True:
        n = r.u32()
        if n == 0:
            return data
        data += r.take(n)


def read_value(r, info):
    t = info["type"]
    if t in (0xE7, 0xA7, 0xEF, 0xAF, 0xA5, 0xAD):
        if info["len"] == 0xFFFF:
            raw = read_plp(r)
        else:
            n = r.u16()
            raw = None if n == 0xFFFF else r.take(n)
        if raw is None:
            return None
        if t in (0xE7, 0xEF):
            return raw.decode("utf-16-le")
        if t in (0xA7, 0xAF):
            return raw.decode("cp1252")
        return raw
    if t == 0x28:
        n = r.u8()
        return None if n == 0 else str(datetime.date(1, 1, 1) + datetime.timedelta(days=int.from_bytes(r.take(3), "little")))
    n = r.u8()
    if n == 0:
        return None
    raw = r.take(n)
    if t == 0x26:
        return int.from_bytes(raw, "little", signed=True)
    if t == 0x68:
        return raw[0]
    if t == 0x6D:
        return struct.unpack("<d" if n == 8 else "<f", raw)[0]
    if t in (0x6A, 0x6C):
        v = decimal.Decimal(int.from_bytes(raw[1:], "little")).scaleb(-info["scale"])
        return float(v if raw[0] else -v)
    if t == 0x6F:
        if n == 4:
            days, mins = struct.unpack("<HH", raw)
            dt = EPOCH + datetime.timedelta(days=days, minutes=mins)
        else:
            days, ticks = struct.unpack("<iI", raw)
            dt = EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
        return dt.strftime("%Y-%m-%d %H:%M:%S")
    if t == 0x24:
        return str(uuid.UUID(bytes_le=raw)).upper()
    if t in (0x29, 0x2A, 0x2B):
        scale = info["scale"]
        tlen = 3 if scale <= 2 else 4 if scale <= 4 else 5
        secs = int.from_bytes(raw[:tlen], "little") / 10 ** scale
        if t == 0x29:
            return str(datetime.timedelta(seconds=secs))
        day = datetime.datetime(1, 1, 1) + datetime.timedelta(days=int.from_bytes(raw[tlen:tlen + 3], "little"))
        return (day + datetime.timedelta(seconds=secs)).strftime("%Y-%m-%d %H:%M:%S")
    raise SqlError(8016, "Parameter type 0x%02X is not supported by the stand-in." % t)


def skip_all_headers(r):
    r.p += r.u32()


# ---- writing responses ------------------------------------------------------

def bvarchar(s):
    return bytes([len(s)]) + s.encode("utf-16-le")


def usvarchar(s):
    return struct.pack("<H", len(s)) + s.encode("utf-16-le")


def done(token, status, curcmd=0, count=0):
    return struct.pack("<BHHQ", token, status, curcmd, count)


def error_token(number, msg, proc=""):
    body = struct.pack("<iBB", number, 1, 16) + usvarchar(msg) + bvarchar("STANDIN") + bvarchar(proc) + struct.pack("<i", 1)
    return b"\xAA" + struct.pack("<H", len(body)) + body


def envchange(kind, new, old):
    body = bytes([kind]) + new + old
    return b"\xE3" + struct.pack("<H", len(body)) + body


def column_kind(values):
    kinds = {type(v) for v in values if v is not None}
    if kinds <= {int}:
        if kinds and any(not -2 ** 31 <= v < 2 ** 31 for v in values if v is not None):
            return "bigint"
        return "int" if kinds else "text"
    if kinds <= {int, float}:
        return "float"
    if kinds == {bytes}:
        return "binary"
    return "text"


TYPE_INFO = {
    "int": b"\x26\x04", "bigint": b"\x26\x08", "float": b"\x6D\x08",
    "text": b"\xE7\x40\x1F" + COLLATION, "binary": b"\xA5\x40\x1F",
}


def encode_cell(kind, v):
    if v is None:
        return b"\xff\xff" if kind in ("text", "binary") else b"\x00"
    if kind == "int":
        return b"\x04" + struct.pack("<i", v)
    if kind == "bigint":
        return b"\x08" + struct.pack("<q", v)
    if kind == "float":
        return b"\x08" + struct.pack("<d", v)
    if kind == "binary":
        return struct.pack("<H", len(v)) + v
    s = v if isinstance(v, str) else str(v)
    b = s.encode("utf-16-le")[:8000]
    return struct.pack("<H", len(b)) + b


def result_set(names, rows):
    kinds = [column_kind([row[i] for row in rows]) for i in range(len(names))]
    out = b"\x81" + struct.pack("<H", len(names))
    for name, kind in zip(names, kinds):
        out += struct.pack("<IH", 0, 0x0001) + TYPE_INFO[kind] + bvarchar(name)
    for row in rows:
        out += b"\xD1" + b"".join(encode_cell(k, v) for k, v in zip(kinds, row))
    return out


def return_value(ordinal, name, info, value):
    """RETURNVALUE token with the type the caller declared for the parameter."""
    t = info["type"]
    head = b"\xAC" + struct.pack("<H", ordinal) + bvarchar(name) + b"\x01" + struct.pack("<IH", 0, 0)
    if t in (0xE7, 0xA7, 0xEF, 0xAF):
        size = 8000 if info["len"] == 0xFFFF else info["len"]
        head += bytes([t]) + struct.pack("<H", size) + COLLATION
        if value is None:
            return head + b"\xff\xff"
        raw = str(value).encode("utf-16-le" if t in (0xE7, 0xEF) else "cp1252")[:size]
        return head + struct.pack("<H", len(raw)) + raw
    if t in (0x6A, 0x6C):
        head += bytes([t, 17, 38, info["scale"]])
        if value is None:
            return head + b"\x00"
        n = int((decimal.Decimal(str(value)).scaleb(info["scale"])).to_integral_value())
        return head + b"\x11" + bytes([1 if n >= 0 else 0]) + abs(n).to_bytes(16, "little")
    size = {0x26: info.get("len", 4), 0x68: 1, 0x6D: 8, 0x6F: 8, 0x24: 16}.get(t)
    if size is None:
        raise SqlError(8016, "Output parameter type 0x%02X is not supported by the stand-in." % t)
    head += bytes([t, size])
    if value is None:
        return head + b"\x00"
    if t == 0x26:
        raw = int(value).to_bytes(size, "little", signed=True)
    elif t == 0x68:
        raw = bytes([1 if value else 0])
    elif t == 0x6D:
        raw = struct.pack("<d", float(value))
    elif t == 0x6F:
        dt = datetime.datetime.fromisoformat(str(value))
        delta = dt - EPOCH
        raw = struct.pack("<iI", delta.days, round((delta.seconds + delta.microseconds / 1e6) * 300))
    else:
        raw = uuid.UUID(str(value)).bytes_le
    return head + bytes([size]) + raw


# ---- running SQL ------------------------------------------------------------

def run_statements(statements, params, in_proc):
    """Run statements; return (tokens, output values, error or None)."""
    out, outputs = b"", {}
    more_token = 0xFF if in_proc else 0xFD
    cur = DB.cursor()
    for sql in statements:
        try:
            cur.execute(sql, params)
            rows = cur.fetchall() if cur.description else None
        except (sqlite3.Error, ValueError) as e:
            return out, outputs, SqlError(50000, str(e))
        if rows is not None:
            names = [d[0] for d in cur.description]
            if names and all(n.startswith("@") for n in names):
                if rows:
                    outputs.update({n[1:].lower(): v for n, v in zip(names, rows[0])})
                continue
            out += result_set(names, rows) + done(more_token, 0x11, 0xC1, len(rows))
        elif cur.rowcount >= 0:
            verb = sql.lstrip("( \t\r\n").split(None, 1)[0].upper()
            out += done(more_token, 0x11, CURCMD.get(verb, 0xC3), cur.rowcount)
    return out, outputs, None


def run_batch(text):
    with DB_LOCK:
        out, _, err = run_statements(split_statements(text), {}, False)
    if err:
        return out + error_token(err.number, str(err)) + done(0xFD, 0x02)
    return out + done(0xFD, 0)


def run_rpc(data):
    r = Reader(data)
    skip_all_headers(r)
    n = r.u16()
    name = SP_NAMES.get(r.u16(), "proc") if n == 0xFFFF else r.take(n * 2).decode("utf-16-le")
    r.u16()  # option flags
    params, declared, values = {}, [], []
    while r.p < len(r.d) and r.d[r.p] not in (0x80, 0xFF):
        pname = r.bvarchar().strip()
        status = r.u8()
        info = read_type_info(r)
        value = read_value(r, info)
        key = pname.lstrip("@")
        params[key] = value
        values.append(value)
        if status & 1:
            declared.append((pname, key, info))
    short = name.split(".")[-1].strip("[]")
    body = PROCS.get(short.lower())
    if short.lower() == "sp_executesql" and values:  # a parameterized SQL batch
        body = split_statements(values[0])
    if body is None:
        return error_token(2812, "Could not find stored procedure '%s'." % short, short) + done(0xFE, 0x02)
    with DB_LOCK:
        out, outputs, err = run_statements(body, params, True)
    if err:
        return out + error_token(err.number, str(err), short) + done(0xFE, 0x02)
    out += b"\x79" + struct.pack("<i", 0)
    for i, (pname, key, info) in enumerate(declared):
        out += return_value(i, pname, info, outputs.get(key.lower(), params[key]))
    return out + done(0xFE, 0)


def prelogin_response():
    options = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
    head_len = 5 * len(options) + 1
    head, data = b"", b""
    for token, value in options:
        head += struct.pack(">BHH", token, head_len + len(data), len(value))
        data += value
    return head + b"\xff" + data


def login_response(data):
    packet_size = struct.unpack_from("<I", data, 8)[0] or 4096
    db_off, db_len = struct.unpack_from("<HH", data, 68)
    database = data[db_off:db_off + db_len * 2].decode("utf-16-le") or "master"
    out = envchange(1, bvarchar(database), bvarchar("master"))
    out += envchange(7, b"\x05" + COLLATION, b"\x00")
    out += envchange(2, bvarchar("us_english"), bvarchar(""))
    out += envchange(4, bvarchar(str(packet_size)), bvarchar("4096"))
    ack = b"\x01" + bytes([0x74, 0, 0, 4]) + bvarchar("SQL Server stand-in") + bytes([15, 0, 7, 0xD0])
    out += b"\xAD" + struct.pack("<H", len(ack)) + ack
    return out + done(0xFD, 0), packet_size


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        self.packet_size = 4096
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            try:
                if kind == 0x12:
                    reply = prelogin_response()
                elif kind == 0x10:
                    reply, self.packet_size = login_response(data)
                elif kind == 0x01:
                    r = Reader(data)
                    skip_all_headers(r)
                    reply = run_batch(r.d[r.p:].decode("utf-16-le"))
                elif kind == 0x03:
                    reply = run_rpc(data)
                elif kind == 0x06:
                    reply = done(0xFD, 0x20)
                else:
                    reply = error_token(40000, "Request type %d is not supported by the stand-in." % kind) + done(0xFD, 0x02)
            except Exception as e:  # a request the stand-in cannot read: answer it as an error
                reply = error_token(getattr(e, "number", 50000), str(e) or type(e).__name__) + done(0xFD, 0x02)
            self.send(reply)

    def read_exact(self, n):
        buf = b""
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return None
            buf += chunk
        return buf

    def read_message(self):
        data, kind = b"", None
        while True:
            head = self.read_exact(8)
            if head is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", head[:4])
            body = self.read_exact(length - 8)
            if body is None:
                return None, None
            data += body
            if status & 0x01:
                return kind, data

    def send(self, payload):
        room = self.packet_size - 8
        chunks = [payload[i:i + room] for i in range(0, len(payload), room)] or [b""]
        out = b""
        for i, chunk in enumerate(chunks):
            last = i == len(chunks) - 1
            out += struct.pack(">BBHHBB", 0x04, 1 if last else 0, len(chunk) + 8, 51, (i + 1) % 256, 0) + chunk
        self.request.sendall(out)


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    ap = argparse.ArgumentParser(description="SQL Server stand-in (TDS on SQLite)")
    ap.add_argument("--port", type=int, default=14330)
    args = ap.parse_args()
    load_database(os.path.dirname(os.path.abspath(__file__)))
    with Server(("127.0.0.1", args.port), Handler) as server:
        print("SQL Server stand-in on 127.0.0.1:%d (%d procedures)" % (args.port, len(PROCS)), flush=True)
        try:
            server.serve_forever()
        except KeyboardInterrupt:
            pass


if __name__ == "__main__":
    main()
