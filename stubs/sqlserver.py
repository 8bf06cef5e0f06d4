#!/usr/bin/env python3
"""SQL Server stand-in: a small TDS 7.4 server on 127.0.0.1 for trying and testing the program
where no SQL Server can be had. It keeps each SQL Server database in its own SQLite file and
starts from a T-SQL script (CREATE DATABASE, CREATE LOGIN ... WITH PASSWORD / FROM WINDOWS,
CREATE USER ... FOR LOGIN, USE, CREATE TABLE, INSERT; statements end with ';' or a GO line).

It checks logins and passwords, opens the database asked for, runs SQL batches and sp_executesql
calls with their parameters in SQLite, and answers the catalog views sys.databases,
sys.server_principals, sys.tables and sys.database_principals from its own data. No encryption.

    python3 stubs/sqlserver.py SCRIPT.sql [--port 1433] [--data DIR]
"""
import argparse
import contextlib
import os
import re
import socketserver
import sqlite3
import struct
import tempfile
import threading

LOCK = threading.Lock()
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # SQL_Latin1_General_CP1_CI_AS
ENGINE_EDITION = 3  # SERVERPROPERTY('EngineEdition'): 3 is Enterprise, 5 would be Azure SQL Database
IDENT = r"(\[(?:[^\]]|\]\])+\]|[\w#@$]+)"


class SqlError(Exception):
    def __init__(self, number, message, severity=16):
        Exception.__init__(self, message)
        self.number, self.message, self.severity = number, message, severity


def unquote(name):
    return name[1:-1].replace("]]", "]") if name.startswith("[") else name


def split_sql(text):
    """Splits at GO lines and at semicolons that stand outside quotes and brackets, dropping
    -- comments."""
    statements = []
    for batch in re.split(r"(?im)^\s*go\s*$", text):
        current, quote, comment = "", None, False
        for i, ch in enumerate(batch):
            if comment:
                comment = ch != "\n"
                continue
            if quote:
                quote = None if ch == quote else quote
            elif ch in "'\"[":
                quote = "]" if ch == "[" else ch
            elif batch.startswith("--", i):
                comment = True
                continue
            elif ch == ";":
                statements.append(current)
                current = ""
                continue
            current += ch
        statements.append(current)
    return [s.strip() for s in statements if s.strip()]


def translate(sql):
    """T-SQL to SQLite outside string literals: sys.X views become sys_X tables, N'' strings
    plain strings, and the dbo schema is dropped."""
    parts = re.split(r"('(?:[^']|'')*')", sql)
    for i in range(0, len(parts), 2):
        part = re.sub(r"(?i)\bsys\.", "sys_", parts[i])
        part = re.sub(r"(?i)(\[dbo\]|\bdbo)\.", "", part)
        parts[i] = re.sub(r"(?i)\bN$", "", part) if i + 1 < len(parts) else part
    return "".join(parts)


class Catalog:
    """The databases, one SQLite file each, with master holding logins and the database list."""

    def __init__(self, folder):
        self.folder = folder
        self.version = 0
        if not os.path.exists(self.path("master")):
            self.create_database("master")

    def path(self, name):
        return os.path.join(self.folder, name.lower() + ".db")

    def names(self):
        with contextlib.closing(sqlite3.connect(self.path("master"))) as conn, conn:
            return [row[0] for row in conn.execute("SELECT name FROM sys_databases")]

    def create_database(self, name):
        if os.path.exists(self.path(name)):
            raise SqlError(1801, "Database '%s' already exists. Choose a different database name." % name)
        with contextlib.closing(sqlite3.connect(self.path(name))) as conn, conn:
            conn.execute("CREATE TABLE sys_database_principals (name TEXT COLLATE NOCASE, type TEXT, login TEXT COLLATE NOCASE)")
            conn.execute("CREATE VIEW sys_tables AS SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sys\\_%' ESCAPE '\\'")
            if name == "master":
                conn.execute("CREATE TABLE sys_databases (name TEXT COLLATE NOCASE)")
                conn.execute("CREATE TABLE sys_server_principals (name TEXT COLLATE NOCASE, type TEXT, password TEXT)")
        with contextlib.closing(sqlite3.connect(self.path("master"))) as conn, conn:
            conn.execute("INSERT INTO sys_databases (name) VALUES (?)", (name,))
        self.version += 1

    def find(self, name):
        for known in self.names():
            if known.lower() == name.lower():
                return known
        return None


class Session:
    """One client's connection: its current database, with every database attached by name."""

    def __init__(self, catalog, database):
        self.catalog, self.database, self.conn, self.version = catalog, database, None, -1

    def sqlite(self):
        if self.conn is None or self.version != self.catalog.version:
            if self.conn:
                self.conn.close()
            self.conn = sqlite3.connect(self.catalog.path(self.database), isolation_level=None, check_same_thread=False)
            self.conn.create_function("SERVERPROPERTY", 1, lambda name: ENGINE_EDITION if name == "EngineEdition" else None)
            for name in self.catalog.names():
                self.conn.execute("ATTACH DATABASE ? AS [%s]" % name.replace("]", "]]"), (self.catalog.path(name),))
            self.version = self.catalog.version
        return self.conn

    def use(self, name):
        found = self.catalog.find(name)
        if found is None:
            raise SqlError(911, "Database '%s' does not exist. Make sure that the name is entered correctly." % name)
        if found != self.database:
            if self.conn:
                self.conn.close()
            self.database, self.conn = found, None

    def execute(self, sql, params=None):
        """Runs one statement; gives (column names, rows, rows affected, command code)."""
        m = re.match(r"(?is)^use\s+%s$" % IDENT, sql)
        if m:
            self.use(unquote(m.group(1)))
            return None, None, -1, 0
        m = re.match(r"(?is)^create\s+database\s+%s$" % IDENT, sql)
        if m:
            self.catalog.create_database(unquote(m.group(1)))
            return None, None, -1, 0
        m = re.match(r"(?is)^create\s+login\s+%s\s+(?:with\s+password\s*=\s*N?'((?:[^']|'')*)'.*|from\s+windows.*)$" % IDENT, sql)
        if m:
            password = m.group(2).replace("''", "'") if m.group(2) is not None else None
            self.sqlite().execute("INSERT INTO master.sys_server_principals (name, type, password) VALUES (?, ?, ?)",
                                  (unquote(m.group(1)), "S" if password is not None else "U", password))
            return None, None, -1, 0
        m = re.match(r"(?is)^create\s+user\s+%s(?:\s+(?:for|from)\s+login\s+%s)?.*$" % (IDENT, IDENT), sql)
        if m:
            login = unquote(m.group(2) or m.group(1))
            row = self.sqlite().execute("SELECT type FROM master.sys_server_principals WHERE name = ?", (login,)).fetchone()
            self.sqlite().execute("INSERT INTO main.sys_database_principals (name, type, login) VALUES (?, ?, ?)",
                                  (unquote(m.group(1)), row[0] if row else "S", login))
            return None, None, -1, 0
        m = re.match(r"(?is)^drop\s+(login|user)\s+%s$" % IDENT, sql)
        if m:
            table = "master.sys_server_principals" if m.group(1).lower() == "login" else "main.sys_database_principals"
            if self.sqlite().execute("DELETE FROM %s WHERE name = ?" % table, (unquote(m.group(2)),)).rowcount == 0:
                raise SqlError(15151, "Cannot drop the %s '%s', because it does not exist or you do not have permission."
                               % (m.group(1).lower(), unquote(m.group(2))))
            return None, None, -1, 0
        try:
            cursor = self.sqlite().execute(translate(sql), params or {})
            if cursor.description is None:
                verb = sql.split(None, 1)[0].lower()
                return None, None, cursor.rowcount, {"insert": 0xC3, "delete": 0xC4, "update": 0xC5}.get(verb, 0)
            return [d[0] for d in cursor.description], cursor.fetchall(), -1, 0xC1
        except sqlite3.Error as e:
            text = str(e)
            if text.startswith("no such table"):
                raise SqlError(208, "Invalid object name '%s'." % text.split(": ", 1)[1])
            raise SqlError(50000, text)


# --- TDS encoding ---------------------------------------------------------------------------------

def b_varchar(text):
    data = (text or "").encode("utf-16-le")
    return bytes([len(data) // 2]) + data


def us_varchar(text):
    data = text.encode("utf-16-le")
    return struct.pack("<H", len(data) // 2) + data


def token(kind, body):
    return bytes([kind]) + struct.pack("<H", len(body)) + body


def envchange(kind, new, old=b"\x00"):
    return token(0xE3, bytes([kind]) + new + old)


def done(status, count=0, cmd=0, kind=0xFD):
    return bytes([kind]) + struct.pack("<HHQ", status, cmd, max(count, 0))


def error(e, token_kind=0xAA):
    body = struct.pack("<iBB", e.number, 1, e.severity) + us_varchar(e.message) + b_varchar("SQLSTANDIN") + b_varchar("") + struct.pack("<i", 1)
    return token(token_kind, body)


def result_set(names, rows):
    """COLMETADATA and ROW tokens; each column's type follows the values it holds."""
    kinds = []
    for i in range(len(names)):
        values = [row[i] for row in rows if row[i] is not None]
        kinds.append(int if values and all(isinstance(v, int) for v in values) else
                     float if values and all(isinstance(v, (int, float)) for v in values) else
                     bytes if values and all(isinstance(v, bytes) for v in values) else str)
    meta = struct.pack("<H", len(names))
    for name, kind in zip(names, kinds):
        meta += struct.pack("<IH", 0, 0x0009)  # user type; flags: nullable, updatable unknown
        meta += {int: b"\x26\x08", float: b"\x6D\x08", bytes: b"\xA5\x40\x1F"}.get(kind, b"\xE7\x40\x1F" + COLLATION)
        meta += b_varchar(name)
    out = b"\x81" + meta
    for row in rows:
        out += b"\xD1"
        for value, kind in zip(row, kinds):
            if kind in (int, float):
                out += b"\x00" if value is None else b"\x08" + (struct.pack("<q", value) if kind is int else struct.pack("<d", value))
            else:
                data = value if kind is bytes else str(value).encode("utf-16-le")
                out += b"\xFF\xFF" if value is None else struct.pack("<H", len(data)) + data
    return out


# --- TDS decoding ---------------------------------------------------------------------------------

class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, n):
        self.pos += n
        return self.data[self.pos - n:self.pos]

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def value(self):
        """A parameter's TYPE_INFO and value."""
        kind = self.unpack("<B")
        if kind in (0x26, 0x68, 0x6D):
            self.take(1)
            data = self.take(self.unpack("<B"))
            if not data:
                return None
            if kind == 0x6D:
                return struct.unpack("<d" if len(data) == 8 else "<f", data)[0]
            return int.from_bytes(data, "little", signed=kind == 0x26)
        if kind in (0xA7, 0xAF, 0xE7, 0xEF, 0xA5, 0xAD):
            maxlen = self.unpack("<H")
            if kind not in (0xA5, 0xAD):
                self.take(5)
            if maxlen == 0xFFFF:
                total, data = self.unpack("<Q"), b""
                if total == 0xFFFFFFFFFFFFFFFF:
                    return None
                while True:
                    chunk = self.unpack("<I")
                    if chunk == 0:
                        break
                    data += self.take(chunk)
            else:
                size = self.unpack("<H")
                if size == 0xFFFF:
                    return None
                data = self.take(size)
            if kind in (0xE7, 0xEF):
                return data.decode("utf-16-le")
            return data.decode("cp1252") if kind in (0xA7, 0xAF) else data
        raise SqlError(50000, "Parameter type 0x%02X is not supported by this stand-in." % kind)


class Handler(socketserver.BaseRequestHandler):
    catalog = None

    def read_message(self):
        data, kind, status = b"", None, 0
        while True:
            header = self.recv_exact(8)
            if header is None:
                return None, None, None
            kind, status0, length = struct.unpack(">BBH", header[:4])
            status |= status0
            data += self.recv_exact(length - 8)
            if status0 & 0x01:
                return kind, status, data

    def recv_exact(self, n):
        data = b""
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, data, kind=0x04):
        size = self.packet_size - 8
        chunks = [data[i:i + size] for i in range(0, len(data), size)] or [b""]
        for number, chunk in enumerate(chunks, 1):
            last = 0x01 if number == len(chunks) else 0x00
            self.request.sendall(struct.pack(">BBHHBB", kind, last, len(chunk) + 8, 0, number % 256, 0) + chunk)

    def handle(self):
        self.packet_size, self.session = 4096, None
        while True:
            kind, status, data = self.read_message()
            if kind is None:
                break
            if kind == 0x12:
                self.send(self.prelogin())
            elif kind == 0x10:
                if not self.login(data):
                    break
            elif kind in (0x01, 0x03):
                if status & 0x18:
                    self.session.use(self.login_database)
                with LOCK:
                    self.send(self.batch(data) if kind == 0x01 else self.rpc(data))
            elif kind == 0x06:
                self.send(done(0x20))
        if self.session and self.session.conn:
            self.session.conn.close()

    def prelogin(self):
        options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
        offset, head, body = 5 * len(options) + 1, b"", b""
        for option, value in options:
            head += struct.pack(">BHH", option, offset + len(body), len(value))
            body += value
        return head + b"\xFF" + body

    def login(self, data):
        requested_size = struct.unpack("<I", data[8:12])[0]
        flags3 = data[27]

        def field(offset, password=False):
            start, count = struct.unpack("<HH", data[offset:offset + 4])
            raw = bytearray(data[start:start + count * 2])
            if password:
                raw = bytearray((((b ^ 0xA5) << 4) & 0xF0) | ((b ^ 0xA5) >> 4) for b in raw)
            return raw.decode("utf-16-le")

        user, password, database = field(40), field(44, True), field(68) or "master"
        with LOCK:
            with contextlib.closing(sqlite3.connect(self.catalog.path("master"))) as conn:
                ok = conn.execute("SELECT 1 FROM sys_server_principals WHERE name = ? AND type = 'S' AND password = ?",
                                  (user, password)).fetchone()
            found = self.catalog.find(database)
        if not ok:
            failure = SqlError(18456, "Login failed for user '%s'." % user, 14)
        elif found is None:
            failure = SqlError(4060, 'Cannot open database "%s" requested by the login. The login failed.' % database, 11)
        else:
            failure = None
        if failure:
            self.send(error(failure) + done(0x02))
            return False
        self.session, self.login_database = Session(self.catalog, found), found
        ack = token(0xAD, b"\x01" + bytes([0x74, 0, 0, 0x04]) + b_varchar("Microsoft SQL Server") + bytes([15, 0, 0x07, 0xD0]))
        reply = envchange(1, b_varchar(found), b_varchar("master")) + envchange(7, bytes([5]) + COLLATION) + ack
        if flags3 & 0x10:
            reply += b"\xAE\xFF"
        reply += envchange(4, b_varchar(str(requested_size)), b_varchar(str(self.packet_size)))
        self.send(reply + done(0))
        self.packet_size = requested_size
        return True

    def run(self, statements, params=None, done_kind=0xFD):
        out = b""
        for number, sql in enumerate(statements, 1):
            more = 0x01 if number < len(statements) else 0x00
            before = self.session.database
            try:
                names, rows, count, cmd = self.session.execute(sql, params)
            except SqlError as e:
                return out + error(e) + done(0x02, kind=done_kind)
            if self.session.database != before:
                out += envchange(1, b_varchar(self.session.database), b_varchar(before))
            if names is not None:
                out += result_set(names, rows)
                count = len(rows)
            out += done(more | (0x10 if count >= 0 else 0), count, cmd, done_kind)
        return out or done(0, kind=done_kind)

    def batch(self, data):
        headers = struct.unpack("<I", data[:4])[0]
        return self.run(split_sql(data[headers:].decode("utf-16-le")))

    def rpc(self, data):
        reader = Reader(data, struct.unpack("<I", data[:4])[0])
        length = reader.unpack("<H")
        name = "sp_executesql" if length == 0xFFFF and reader.unpack("<H") == 10 else reader.take(length * 2).decode("utf-16-le")
        reader.take(2)
        values = []
        try:
            if name.lower() != "sp_executesql":
                raise SqlError(2812, "Could not find stored procedure '%s'." % name)
            while reader.pos < len(data):
                param = reader.take(reader.unpack("<B") * 2).decode("utf-16-le")
                reader.take(1)
                values.append((param, reader.value()))
        except SqlError as e:
            return error(e) + done(0x02, kind=0xFE)
        params = dict((param.lstrip("@"), value) for param, value in values[2:])
        out = self.run(split_sql(values[0][1]), params, 0xFF)
        failed = out.endswith(done(0x02, kind=0xFF))
        return out + b"\x79" + struct.pack("<i", 0) + done(0x02 if failed else 0, kind=0xFE)


def main():
    parser = argparse.ArgumentParser(description="SQL Server stand-in speaking TDS on 127.0.0.1.")
    parser.add_argument("script", help="T-SQL script that creates the databases, logins, users and data")
    parser.add_argument("--port", type=int, default=1433)
    parser.add_argument("--data", help="folder for the SQLite files (default: a new temporary folder)")
    args = parser.parse_args()
    folder = args.data or tempfile.mkdtemp(prefix="sqlserver-standin-")
    os.makedirs(folder, exist_ok=True)
    Handler.catalog = Catalog(folder)
    session = Session(Handler.catalog, "master")
    with open(args.script, encoding="utf-8-sig") as f:
        for sql in split_sql(f.read()):
            session.execute(sql)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", args.port), Handler) as server:
        print("SQL Server stand-in listening on 127.0.0.1,%d (data in %s)" % (args.port, folder), flush=True)
        server.serve_forever()


if __name__ == "__main__":
    main()
