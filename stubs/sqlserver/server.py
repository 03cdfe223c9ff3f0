#!/usr/bin/env python3
# Stands in for: Microsoft SQL Server, as seen by the managed System.Data.SqlClient
# of Mono (TDS 7.4 over TCP, no encryption), for this project's databases.
# python3 standard library only.
#
#   python3 stubs/sqlserver/server.py --port N --data DIR [--db DBDIR]
#
# * Listens on 127.0.0.1:N, one thread per connection.
# * Login: PRELOGIN (answers "encryption not supported"), LOGIN7 -> LOGINACK,
#   ENVCHANGE (database, collation, language, packet size), DONE. User/password
#   are not checked.
# * Each catalog (Initial Catalog=X, sent in LOGIN7) is its own SQLite file
#   DIR/X.sqlite, created from db/X.sql (DBDIR, default <this dir>/../../db) the
#   first time X is opened. Unknown catalog -> login error 4060.
# * db/X.sql convention: batches separated by lines holding only GO. A batch
#   starting with CREATE PROCEDURE (or CREATE PROC) is a T-SQL stored
#   procedure: its text is stored in the table __procedures (name, text) of the
#   catalog and its body (IF/ELSE, BEGIN..END, DECLARE, SET, SELECT @v = ..,
#   WHILE, RETURN, EXEC, plain statements - see tsql.py) runs on
#   `EXEC name arg, @p = arg ...` and on RPC calls by name
#   (CommandType.StoredProcedure). Every other batch is SQLite SQL, run as it is
#   (CREATE TABLE with SQLite types, INSERT of data-dictionary rows, ...); its
#   datetime columns compare in datetime order (collation tsql_datetime, tsql.py).
#   Declared column types drive the TDS result types: int/smallint/tinyint ->
#   INT, bigint and INTEGER (identity) -> BIGINT, bit -> BIT, datetime/date -> DATETIME,
#   decimal/numeric/money -> DECIMAL (with the declared scale), float/real -> FLOAT, anything else by value
#   (integer -> BIGINT, real -> FLOAT, text -> NVARCHAR, blob -> VARBINARY).
# * Requests: SQL batches, RPC (sp_executesql with typed parameters,
#   stored procedures by name), transaction-manager
#   requests (begin/commit/rollback/save; promote answers with a token), attention.
#   T-SQL is rewritten for SQLite in tsql.py (the one place for it).
# * Errors go back as ERROR tokens (the client raises SqlException with the message).
# * Transactions: SqlTransaction (TM begin/commit/rollback) and T-SQL BEGIN TRAN/
#   COMMIT/ROLLBACK run as SQLite transactions of the session (BEGIN IMMEDIATE).
#   A connection that SqlClient enlists in a TransactionScope gets the same
#   (delegated transaction); a second physical connection in one scope would
#   need DTC promotion and gets an error. (The project's SqlHelper does not
#   enlist: it runs a scope's calls on one connection in a SqlTransaction.)

import argparse
import datetime
import decimal
import os
import socket
import socketserver
import sqlite3
import struct
import sys
import threading
import traceback
import uuid

sys.dont_write_bytecode = True   # no __pycache__ in the source tree
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import tsql  # noqa: E402

# --------------------------------------------------------------------------
# typed values coming out of SQLite (by declared column type)


class I4(int):
    pass


class I8(int):
    pass


class BitV(int):
    pass


class DTV(str):
    pass


class DecV(decimal.Decimal):
    pass


class F8(float):
    pass


def _num(b):
    s = b.decode('utf-8', 'replace')
    try:
        return int(s)
    except ValueError:
        try:
            return decimal.Decimal(s)
        except decimal.InvalidOperation:
            return s


def _conv_int(cls):
    def f(b):
        v = _num(b)
        return cls(v) if isinstance(v, int) else v
    return f


def _conv_dec(b):
    v = _num(b)
    if isinstance(v, (int, decimal.Decimal)):
        return DecV(v)
    return v


def _conv_float(b):
    try:
        return F8(float(b))
    except ValueError:
        return b.decode('utf-8', 'replace')


def _conv_bit(b):
    s = b.decode('utf-8', 'replace').strip().lower()
    if s in ('1', 'true'):
        return BitV(1)
    if s in ('0', 'false'):
        return BitV(0)
    v = _num(b)
    return BitV(1 if v else 0) if isinstance(v, (int, decimal.Decimal)) else s


def _conv_dt(b):
    return DTV(b.decode('utf-8', 'replace'))


for _n in ('INT', 'SMALLINT', 'TINYINT'):
    sqlite3.register_converter(_n, _conv_int(I4))
# INTEGER is only the identity columns (INTEGER PRIMARY KEY AUTOINCREMENT), bigint in the project's tables
for _n in ('BIGINT', 'INTEGER'):
    sqlite3.register_converter(_n, _conv_int(I8))
sqlite3.register_converter('BIT', _conv_bit)
for _n in ('DATETIME', 'DATE', 'SMALLDATETIME', 'DATETIME2'):
    sqlite3.register_converter(_n, _conv_dt)
for _n in ('DECIMAL', 'NUMERIC', 'MONEY', 'SMALLMONEY'):
    sqlite3.register_converter(_n, _conv_dec)
for _n in ('FLOAT', 'REAL', 'DOUBLE'):
    sqlite3.register_converter(_n, _conv_float)

# --------------------------------------------------------------------------
# TDS constants

PKT_SQLBATCH, PKT_RPC, PKT_REPLY, PKT_ATTENTION, PKT_TRANSMGR, PKT_LOGIN7, PKT_PRELOGIN = 1, 3, 4, 6, 14, 16, 18
TOK_COLMETADATA, TOK_ROW, TOK_DONE, TOK_DONEPROC, TOK_DONEINPROC = 0x81, 0xD1, 0xFD, 0xFE, 0xFF
TOK_ERROR, TOK_INFO, TOK_LOGINACK, TOK_ENVCHANGE, TOK_RETURNSTATUS, TOK_RETURNVALUE = 0xAA, 0xAB, 0xAD, 0xE3, 0x79, 0xAC
DONE_MORE, DONE_ERROR, DONE_COUNT, DONE_ATTN = 0x1, 0x2, 0x10, 0x20

# Chinese_PRC_CI_AS (code page 936); varchar parameters arrive in this code page
COLLATION = struct.pack('<I', 0x00D00804) + b'\x00'
EPOCH_1900 = datetime.date(1900, 1, 1)
EPOCH_0001 = datetime.date(1, 1, 1)


def bvarchar(s):
    b = s.encode('utf-16-le')
    return bytes([len(s)]) + b


def usvarchar(s):
    b = s.encode('utf-16-le')
    return struct.pack('<H', len(b) // 2) + b


def code_page_codec(collation):
    if not collation or len(collation) < 5:
        return 'cp1252'
    info = struct.unpack('<I', collation[:4])[0]
    lcid = info & 0xFFFFF
    sort_id = collation[4]
    if sort_id:
        return {30: 'cp437', 31: 'cp437', 40: 'cp850', 41: 'cp850', 42: 'cp850', 51: 'cp1252', 52: 'cp1252',
                53: 'cp1252', 54: 'cp1252', 183: 'cp1252', 184: 'cp1252'}.get(sort_id, 'cp1252')
    return {0x0804: 'gbk', 0x1004: 'gbk', 0x0404: 'big5', 0x0c04: 'big5', 0x1404: 'big5', 0x0411: 'cp932',
            0x0412: 'cp949', 0x0419: 'cp1251', 0x0408: 'cp1253', 0x041f: 'cp1254', 0x040d: 'cp1255',
            0x0401: 'cp1256', 0x041e: 'cp874', 0x042a: 'cp1258', 0x0415: 'cp1250', 0x0405: 'cp1250',
            0x040e: 'cp1250'}.get(lcid, 'cp1252')


# --------------------------------------------------------------------------
# reading request payloads

class Reader(object):
    def __init__(self, data, pos=0):
        self.d = data
        self.p = pos

    def take(self, n):
        if self.p + n > len(self.d):
            raise ValueError('truncated TDS message')
        b = self.d[self.p:self.p + n]
        self.p += n
        return b

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack('<H', self.take(2))[0]

    def u32(self):
        return struct.unpack('<I', self.take(4))[0]

    def i32(self):
        return struct.unpack('<i', self.take(4))[0]

    def u64(self):
        return struct.unpack('<Q', self.take(8))[0]

    def bvarchar(self):
        n = self.u8()
        return self.take(n * 2).decode('utf-16-le')

    def usvarchar(self):
        n = self.u16()
        return self.take(n * 2).decode('utf-16-le')

    def eof(self):
        return self.p >= len(self.d)

    def plp(self):
        total = self.u64()
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        parts = []
        while True:
            n = self.u32()
            if n == 0:
                break
            parts.append(self.take(n))
        return b''.join(parts)


def skip_all_headers(r):
    total = struct.unpack('<I', r.d[r.p:r.p + 4])[0] if len(r.d) >= r.p + 4 else 0
    if 4 <= total <= len(r.d) - r.p:
        r.take(total)


def int_le(b, signed=True):
    return int.from_bytes(b, 'little', signed=signed)


def read_type_info(r):
    """TYPE_INFO of an RPC parameter -> dict."""
    t = r.u8()
    ti = {'type': t}
    fixed = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x3E: 8, 0x3B: 4, 0x3D: 8, 0x3A: 4, 0x3C: 8, 0x7A: 4,
             0x1F: 0}
    if t in fixed:
        ti['len'] = fixed[t]
        ti['fixed'] = True
    elif t in (0x26, 0x68, 0x6D, 0x6F, 0x6E, 0x24):      # INTN BITN FLTN DATETIMN MONEYN GUID
        ti['len'] = r.u8()
    elif t in (0x6A, 0x6C, 0x37, 0x3F):                  # DECIMALN NUMERICN (and old DECIMAL/NUMERIC)
        ti['len'] = r.u8()
        ti['prec'] = r.u8()
        ti['scale'] = r.u8()
    elif t == 0x28:                                       # DATE
        pass
    elif t in (0x29, 0x2A, 0x2B):                         # TIME DATETIME2 DATETIMEOFFSET
        ti['scale'] = r.u8()
    elif t in (0xA7, 0xAF, 0xE7, 0xEF):                  # BIGVARCHAR BIGCHAR NVARCHAR NCHAR
        ti['len'] = r.u16()
        ti['collation'] = r.take(5)
    elif t in (0xA5, 0xAD):                               # BIGVARBINARY BIGBINARY
        ti['len'] = r.u16()
    elif t in (0x23, 0x63):                               # TEXT NTEXT
        ti['len'] = r.u32()
        ti['collation'] = r.take(5)
    elif t == 0x22:                                       # IMAGE
        ti['len'] = r.u32()
    elif t == 0xF1:                                       # XML
        if r.u8():
            r.bvarchar()
            r.bvarchar()
            r.usvarchar()
    elif t == 0xF0:                                       # UDT
        raise tsql.TsqlError('UDT parameters are not supported by the SQL Server stand-in', 8016)
    else:
        raise tsql.TsqlError('Parameter type 0x%02X is not supported by the SQL Server stand-in' % t, 8016)
    return ti


def time_from(b, scale):
    units = int_le(b, False)
    micro = units * 10 ** 6 // 10 ** scale
    return datetime.timedelta(microseconds=micro)


def read_value(r, ti):
    """The value of an RPC parameter -> python value (None for NULL)."""
    t = ti['type']
    if ti.get('fixed'):
        n = ti['len']
        b = r.take(n)
        return decode_fixed(t, b)
    if t in (0x26, 0x68, 0x6D, 0x6F, 0x6E, 0x24):
        n = r.u8()
        if n == 0:
            return None
        b = r.take(n)
        if t == 0x26:
            return int_le(b)
        if t == 0x68:
            return 1 if b[0] else 0
        if t == 0x6D:
            return struct.unpack('<f' if n == 4 else '<d', b)[0]
        if t == 0x6F:
            return decode_fixed(0x3A if n == 4 else 0x3D, b)
        if t == 0x6E:
            return decode_fixed(0x7A if n == 4 else 0x3C, b)
        return str(uuid.UUID(bytes_le=b)).upper()
    if t in (0x6A, 0x6C, 0x37, 0x3F):
        n = r.u8()
        if n == 0:
            return None
        b = r.take(n)
        v = decimal.Decimal(int_le(b[1:], False)).scaleb(-ti['scale'])
        return v if b[0] == 1 else -v
    if t == 0x28:
        n = r.u8()
        if n == 0:
            return None
        days = int_le(r.take(3), False)
        return datetime.datetime.combine(EPOCH_0001 + datetime.timedelta(days=days), datetime.time())
    if t in (0x29, 0x2A, 0x2B):
        n = r.u8()
        if n == 0:
            return None
        b = r.take(n)
        tl = {0: 3, 1: 3, 2: 3, 3: 4, 4: 4, 5: 5, 6: 5, 7: 5}[ti['scale']]
        tm = time_from(b[:tl], ti['scale'])
        if t == 0x29:
            return str((datetime.datetime.min + tm).time())
        days = int_le(b[tl:tl + 3], False)
        d = datetime.datetime.combine(EPOCH_0001 + datetime.timedelta(days=days), datetime.time()) + tm
        if t == 0x2B:
            offset = int_le(b[tl + 3:tl + 5])
            d = d + datetime.timedelta(minutes=offset)
        return d
    if t in (0xA7, 0xAF, 0xE7, 0xEF, 0xA5, 0xAD):
        if ti['len'] == 0xFFFF:
            b = r.plp()
        else:
            n = r.u16()
            b = None if n == 0xFFFF else r.take(n)
        if b is None:
            return None
        if t in (0xE7, 0xEF):
            return b.decode('utf-16-le')
        if t in (0xA7, 0xAF):
            return b.decode(code_page_codec(ti.get('collation')), 'replace')
        return bytes(b)
    if t in (0x23, 0x63, 0x22):
        n = r.u32()
        if n == 0xFFFFFFFF:
            return None
        b = r.take(n)
        if t == 0x63:
            return b.decode('utf-16-le')
        if t == 0x23:
            return b.decode(code_page_codec(ti.get('collation')), 'replace')
        return bytes(b)
    if t == 0xF1:
        b = r.plp()
        return None if b is None else b.decode('utf-16-le')
    raise tsql.TsqlError('Parameter type 0x%02X is not supported' % t, 8016)


def decode_fixed(t, b):
    if t in (0x30,):
        return b[0]
    if t in (0x34, 0x38, 0x7F):
        return int_le(b)
    if t == 0x32:
        return 1 if b[0] else 0
    if t == 0x3E:
        return struct.unpack('<d', b)[0]
    if t == 0x3B:
        return struct.unpack('<f', b)[0]
    if t == 0x3D:   # DATETIME
        days, ticks = struct.unpack('<iI', b)
        return datetime.datetime.combine(EPOCH_1900 + datetime.timedelta(days=days), datetime.time()) + \
            datetime.timedelta(milliseconds=round(ticks * 10 / 3.0))
    if t == 0x3A:   # SMALLDATETIME
        days, mins = struct.unpack('<HH', b)
        return datetime.datetime.combine(EPOCH_1900 + datetime.timedelta(days=days), datetime.time()) + \
            datetime.timedelta(minutes=mins)
    if t == 0x3C:   # MONEY
        hi, lo = struct.unpack('<iI', b)
        return decimal.Decimal((hi << 32) | lo).scaleb(-4)
    if t == 0x7A:
        return decimal.Decimal(int_le(b)).scaleb(-4)
    return None


# --------------------------------------------------------------------------
# writing results

def pick_column_type(values):
    """TDS type for one result column from its values (declared type markers first)."""
    vals = [v for v in values if v is not None]
    if not vals:
        return 'nvarchar'
    kinds = set()
    for v in vals:
        if isinstance(v, BitV):
            kinds.add('bit')
        elif isinstance(v, I4):
            kinds.add('int4' if -2 ** 31 <= v < 2 ** 31 else 'int8')
        elif isinstance(v, (I8, int)) and not isinstance(v, bool):
            kinds.add('int8')
        elif isinstance(v, DecV):
            kinds.add('decimal')
        elif isinstance(v, float):
            kinds.add('float')
        elif isinstance(v, DTV):
            kinds.add('datetime' if tsql.parse_dt(v) is not None else 'nvarchar')
        elif isinstance(v, (bytes, bytearray, memoryview)):
            kinds.add('binary')
        else:
            kinds.add('nvarchar')
    if len(kinds) == 1:
        k = kinds.pop()
        if k == 'int8' and any(not (-2 ** 63 <= v < 2 ** 63) for v in vals):
            return 'nvarchar'
        return k
    if kinds <= {'int4', 'int8', 'bit'}:
        return 'int8'
    if kinds <= {'int4', 'int8', 'bit', 'decimal'}:
        return 'decimal'
    if kinds <= {'int4', 'int8', 'bit', 'decimal', 'float'}:
        return 'float'
    return 'nvarchar'


def as_text(v):
    if isinstance(v, float) and v.is_integer() and not isinstance(v, F8):
        return repr(v)
    if isinstance(v, (bytes, bytearray, memoryview)):
        return bytes(v).hex()
    if isinstance(v, decimal.Decimal):
        return str(v)
    return str(v)


def dec_scale(vals):
    s = 0
    for v in vals:
        if v is not None:
            e = decimal.Decimal(v).normalize().as_tuple().exponent
            if isinstance(e, int) and e < 0:
                s = max(s, -e)
    return min(s, 18)


DECL_KINDS = {'int': 'int4', 'integer': 'int4', 'smallint': 'int4', 'tinyint': 'int4', 'bigint': 'int8', 'bit': 'bit',
              'datetime': 'datetime', 'date': 'datetime', 'smalldatetime': 'datetime', 'datetime2': 'datetime',
              'decimal': 'decimal', 'numeric': 'decimal', 'money': 'decimal', 'float': 'float', 'real': 'float'}


def encode_result(columns, rows, decltypes=None):
    """COLMETADATA + ROWs for one result set (decltypes: declared column types typing an empty result)."""
    ncol = len(columns)
    types = []
    meta = [struct.pack('<BH', TOK_COLMETADATA, ncol)]
    for ci in range(ncol):
        vals = [row[ci] for row in rows]
        k = pick_column_type(vals)
        decl = (decltypes[ci] or '') if decltypes and ci < len(decltypes) else ''
        dk = DECL_KINDS.get(decl.split('(')[0].strip().lower())
        if not rows and dk:
            k = dk
        elif dk == 'decimal' and k in ('int4', 'int8', 'decimal', 'float'):
            k = 'decimal'     # a decimal column or CAST/CONVERT to decimal: its declared scale, as SQL Server gives it
        extra = {}
        m = struct.pack('<IH', 0, 0x0001 | 0x0008)   # usertype, flags: nullable, updateable-unknown
        if k == 'int4':
            m += bytes([0x26, 4])
        elif k == 'int8':
            m += bytes([0x26, 8])
        elif k == 'bit':
            m += bytes([0x68, 1])
        elif k == 'float':
            m += bytes([0x6D, 8])
        elif k == 'datetime':
            m += bytes([0x6F, 8])
        elif k == 'decimal':
            extra['scale'] = tsql.decimal_scale(decl) if dk == 'decimal' else dec_scale(vals)
            m += bytes([0x6A, 17, 38, extra['scale']])
        elif k == 'binary':
            big = any(v is not None and len(v) > 8000 for v in vals)
            extra['plp'] = big
            m += bytes([0xA5]) + struct.pack('<H', 0xFFFF if big else 8000)
        else:
            big = any(v is not None and len(as_text(v).encode('utf-16-le')) > 8000 for v in vals)
            extra['plp'] = big
            m += bytes([0xE7]) + struct.pack('<H', 0xFFFF if big else 8000) + COLLATION
        m += bvarchar(columns[ci] or '')
        meta.append(m)
        types.append((k, extra))
    out = [b''.join(meta)]
    for row in rows:
        parts = [bytes([TOK_ROW])]
        for ci in range(ncol):
            parts.append(encode_value(types[ci], row[ci]))
        out.append(b''.join(parts))
    return b''.join(out)


def plp_bytes(b):
    if b is None:
        return struct.pack('<Q', 0xFFFFFFFFFFFFFFFF)
    out = [struct.pack('<Q', len(b))]
    if b:
        out.append(struct.pack('<I', len(b)) + b)
    out.append(struct.pack('<I', 0))
    return b''.join(out)


def encode_value(typ, v):
    k, extra = typ
    if k in ('int4', 'int8'):
        if v is None:
            return b'\x00'
        return (b'\x04' + struct.pack('<i', int(v))) if k == 'int4' else (b'\x08' + struct.pack('<q', int(v)))
    if k == 'bit':
        return b'\x00' if v is None else b'\x01' + bytes([1 if int(v) else 0])
    if k == 'float':
        return b'\x00' if v is None else b'\x08' + struct.pack('<d', float(v))
    if k == 'datetime':
        if v is None:
            return b'\x00'
        d = tsql.parse_dt(v)
        days = (d.date() - EPOCH_1900).days
        secs = d.hour * 3600 + d.minute * 60 + d.second + d.microsecond / 1e6
        ticks = int(round(secs * 300))
        if ticks >= 300 * 86400:
            days, ticks = days + 1, 0
        return b'\x08' + struct.pack('<iI', days, ticks)
    if k == 'decimal':
        if v is None:
            return b'\x00'
        dv = decimal.Decimal(v)
        n = int((abs(dv).scaleb(extra['scale'])).to_integral_value(rounding=decimal.ROUND_HALF_UP))
        return bytes([17, 0 if dv < 0 else 1]) + n.to_bytes(16, 'little')
    if k == 'binary':
        b = None if v is None else bytes(v)
        if extra['plp']:
            return plp_bytes(b)
        return b'\xff\xff' if b is None else struct.pack('<H', len(b)) + b
    b = None if v is None else as_text(v).encode('utf-16-le')
    if extra['plp']:
        return plp_bytes(b)
    return b'\xff\xff' if b is None else struct.pack('<H', len(b)) + b


def done_token(tok, status, curcmd, count):
    if count is not None:
        status |= DONE_COUNT
    return struct.pack('<BHHQ', tok, status, curcmd, count or 0)


def error_token(msg, number=50000, state=1, severity=16, tok=TOK_ERROR):
    body = struct.pack('<iBB', number, state, severity) + usvarchar(msg) + bvarchar('localhost') + bvarchar('') + \
        struct.pack('<i', 1)
    return struct.pack('<BH', tok, len(body)) + body


def envchange(typ, new, old):
    body = bytes([typ]) + new + old
    return struct.pack('<BH', TOK_ENVCHANGE, len(body)) + body


def bvarbyte(b):
    return bytes([len(b)]) + b


# --------------------------------------------------------------------------
# catalogs

class Catalogs(object):
    def __init__(self, data_dir, db_dir):
        self.data_dir = data_dir
        self.db_dir = db_dir
        self.lock = threading.Lock()

    def path(self, name):
        return os.path.join(self.data_dir, name + '.sqlite')

    def open(self, name):
        safe = name.replace('/', '').replace('\\', '').replace('..', '')
        with self.lock:
            p = self.path(safe)
            if not os.path.exists(p):
                src = os.path.join(self.db_dir, safe + '.sql')
                if not os.path.exists(src) and safe.lower() not in ('master', 'tempdb'):
                    return None
                self.create(p, src)
        db = sqlite3.connect(p, timeout=30, isolation_level=None, check_same_thread=False,
                             detect_types=sqlite3.PARSE_DECLTYPES)
        tsql.register_functions(db)
        db.execute('PRAGMA busy_timeout=30000')
        return db

    def create(self, p, src):
        tmp = p + '.tmp'
        if os.path.exists(tmp):
            os.remove(tmp)
        db = sqlite3.connect(tmp, isolation_level=None)
        tsql.register_functions(db)
        db.execute('CREATE TABLE __procedures (name TEXT PRIMARY KEY COLLATE NOCASE, text TEXT)')
        if os.path.exists(src):
            with open(src, encoding='utf-8-sig') as f:
                text = f.read()
            for batch in split_go(text):
                head = tsql.sig(tsql.tokenize(batch))
                if len(head) > 1 and head[0].up in ('CREATE', 'ALTER') and head[1].up in ('PROC', 'PROCEDURE'):
                    name = tsql.Runner.parse_proc(batch)[0]
                    db.execute('INSERT OR REPLACE INTO __procedures (name, text) VALUES (?, ?)', (name, batch))
                elif batch.strip():
                    try:
                        db.executescript(tsql.datetime_columns(batch))
                    except sqlite3.Error as e:
                        db.close()
                        os.remove(tmp)
                        raise RuntimeError('%s: %s in batch:\n%s' % (src, e, batch[:500]))
        db.execute('PRAGMA journal_mode=WAL')
        db.close()
        os.replace(tmp, p)


def split_go(text):
    batches, cur = [], []
    for line in text.splitlines():
        if line.strip().upper() == 'GO':
            batches.append('\n'.join(cur))
            cur = []
        else:
            cur.append(line)
    batches.append('\n'.join(cur))
    return batches


# --------------------------------------------------------------------------
# one client connection

class Session(object):
    def __init__(self, server, sock):
        self.server = server
        self.sock = sock
        self.packet_size = 4096
        self.db = None
        self.catalog = None
        self.trancount = 0
        self.nocount = False
        self.tran_id = 0
        self.runner = tsql.Runner(self)

    # I/O ------------------------------------------------------------------
    def recv_exact(self, n):
        buf = b''
        while len(buf) < n:
            chunk = self.sock.recv(n - len(buf))
            if not chunk:
                raise EOFError()
            buf += chunk
        return buf

    def read_message(self):
        """(type, payload, status) of the next client message (all packets up to EOM)."""
        data = []
        while True:
            hdr = self.recv_exact(8)
            typ, status, length = struct.unpack('>BBH', hdr[:4])
            data.append(self.recv_exact(length - 8))
            if status & 0x01:
                return typ, b''.join(data), status

    def send(self, payload, typ=PKT_REPLY):
        size = max(self.packet_size, 512) - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b'']
        out = []
        for i, c in enumerate(chunks):
            last = i == len(chunks) - 1
            out.append(struct.pack('>BBHHBB', typ, 1 if last else 0, len(c) + 8, 0, (i + 1) % 256, 0) + c)
        self.sock.sendall(b''.join(out))

    # transactions ----------------------------------------------------------
    def descriptor(self):
        return struct.pack('<Q', self.tran_id)

    def begin_tran(self):
        if self.trancount == 0:
            self.db.execute('BEGIN IMMEDIATE')
            self.server.next_tran += 1
            self.tran_id = self.server.next_tran
            self.pending_env.append(envchange(8, bvarbyte(self.descriptor()), b'\x00'))
        self.trancount += 1

    def commit_tran(self):
        if self.trancount == 0:
            raise tsql.TsqlError('The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.', 3902)
        self.trancount -= 1
        if self.trancount == 0:
            self.db.execute('COMMIT')
            self.pending_env.append(envchange(9, b'\x00', bvarbyte(self.descriptor())))
            self.tran_id = 0

    def rollback_tran(self):
        if self.trancount == 0:
            raise tsql.TsqlError('The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.', 3903)
        self.trancount = 0
        if self.db.in_transaction:
            self.db.execute('ROLLBACK')
        self.pending_env.append(envchange(10, b'\x00', bvarbyte(self.descriptor())))
        self.tran_id = 0

    # procedures --------------------------------------------------------------
    def get_proc(self, name):
        row = self.db.execute('SELECT text FROM __procedures WHERE name = ?', (name,)).fetchone()
        return row[0] if row else None

    def store_proc(self, name, text):
        self.db.execute('INSERT OR REPLACE INTO __procedures (name, text) VALUES (?, ?)', (name, text))

    # main loop ---------------------------------------------------------------
    def serve(self):
        try:
            while True:
                typ, payload, status = self.read_message()
                self.pending_env = []
                if status & 0x18 and self.db is not None:    # RESETCONNECTION(SKIPTRAN): pooled reuse
                    if not status & 0x10 and self.trancount:
                        self.rollback_tran()
                    self.nocount = False
                    self.pending_env = []
                if typ == PKT_PRELOGIN and self.db is None:
                    self.send(self.prelogin_reply())
                elif typ == PKT_LOGIN7:
                    if not self.login(payload):
                        return
                elif typ == PKT_ATTENTION:
                    self.send(done_token(TOK_DONE, DONE_ATTN, 0, None))
                elif self.db is None:
                    return
                elif typ == PKT_SQLBATCH:
                    self.sql_batch(payload)
                elif typ == PKT_RPC:
                    self.rpc(payload)
                elif typ == PKT_TRANSMGR:
                    self.transmgr(payload)
                else:
                    self.send(error_token('Unsupported TDS message type %d' % typ) +
                              done_token(TOK_DONE, DONE_ERROR, 0, None))
        except (EOFError, ConnectionError, OSError):
            pass
        finally:
            try:
                if self.db is not None:
                    if self.db.in_transaction:
                        self.db.execute('ROLLBACK')
                    self.db.close()
            except Exception:
                pass

    def prelogin_reply(self):
        opts = [(0, bytes([11, 0, 0, 0, 0, 0])),   # VERSION 11.0
                (1, b'\x02'),                       # ENCRYPTION: not supported
                (2, b'\x00'),                       # INSTOPT
                (3, b''),                           # THREADID
                (4, b'\x00')]                       # MARS off
        off = len(opts) * 5 + 1
        head, data = b'', b''
        for tok, val in opts:
            head += struct.pack('>BHH', tok, off + len(data), len(val))
            data += val
        return head + b'\xff' + data

    def login(self, p):
        r = Reader(p)
        r.take(4)
        tds_version = r.u32()
        self.packet_size = r.u32() or 4096
        if self.packet_size > 32767:
            self.packet_size = 32767

        def field(pos):
            off, n = struct.unpack('<HH', p[pos:pos + 4])
            return p[off:off + n * 2].decode('utf-16-le', 'replace')
        database = field(68) or 'master'
        self.db = self.server.catalogs.open(database)
        if self.db is None:
            self.send(error_token('Cannot open database "%s" requested by the login. The login failed.' % database,
                                  4060, 1, 11) + done_token(TOK_DONE, DONE_ERROR, 0, None))
            return False
        self.catalog = database
        ack_name = 'Microsoft SQL Server'
        ack = bytes([1]) + bytes([0x74, 0x00, 0x00, 0x04]) + bvarchar(ack_name) + bytes([11, 0, 0, 0])
        out = envchange(1, bvarchar(database), bvarchar('master'))
        out += envchange(7, bvarbyte(COLLATION), b'\x00')
        out += envchange(2, bvarchar('us_english'), b'\x00')
        out += struct.pack('<BH', TOK_LOGINACK, len(ack)) + ack
        out += envchange(4, bvarchar(str(self.packet_size)), bvarchar(str(self.packet_size)))
        out += done_token(TOK_DONE, 0, 0, None)
        self.send(out)
        return True

    # requests ------------------------------------------------------------------
    def events_to_tokens(self, events, inproc):
        """Encodes runner events; returns (bytes, error) - error: a TsqlError that ended the run."""
        out = []
        err = None
        try:
            for ev in events:
                out.extend(self.pending_env)
                self.pending_env = []
                if isinstance(ev, tsql.ResultSet):
                    out.append(encode_result(ev.columns, ev.rows, ev.decltypes))
                elif isinstance(ev, tsql.Done):
                    out.append(done_token(TOK_DONEINPROC if inproc else TOK_DONE, DONE_MORE, ev.curcmd, ev.count))
                elif isinstance(ev, tsql.Info):
                    out.append(error_token(ev.message, 0, 1, 0, TOK_INFO))
        except tsql.TsqlError as e:
            err = e
        except Exception as e:   # a fault of the stand-in itself: report it to the client
            traceback.print_exc()
            err = tsql.TsqlError('SQL Server stand-in: %s' % e, 50000)
        out.extend(self.pending_env)
        self.pending_env = []
        if err is not None:
            out.append(error_token(str(err), err.number, err.state, err.severity))
        return out, err

    def sql_batch(self, payload):
        r = Reader(payload)
        skip_all_headers(r)
        sql = r.d[r.p:].decode('utf-16-le', 'replace')
        out, err = self.events_to_tokens(self.runner.run_batch(sql), False)
        out.append(done_token(TOK_DONE, DONE_ERROR if err else 0, 0, None))
        self.send(b''.join(out))

    def rpc(self, payload):
        r = Reader(payload)
        skip_all_headers(r)
        out = []
        while not r.eof():
            n = r.u16()
            if n == 0xFFFF:
                proc_id = r.u16()
                name = {10: 'sp_executesql', 13: 'sp_prepexec', 12: 'sp_execute', 11: 'sp_prepare',
                        15: 'sp_unprepare'}.get(proc_id, 'proc#%d' % proc_id)
            else:
                name = r.take(n * 2).decode('utf-16-le')
            r.u16()   # option flags
            params = []
            err = None
            try:
                while not r.eof() and r.d[r.p] not in (0x80, 0xFF):
                    pname = r.bvarchar()
                    flags = r.u8()
                    ti = read_type_info(r)
                    params.append((pname, read_value(r, ti), flags, ti))
            except tsql.TsqlError as e:
                err = e
            if err is None:
                toks, err = self.events_to_tokens(self.rpc_events(name, params), True)
                out.extend(toks)
                status = getattr(self, 'return_status', 0)
                if err is None:
                    out.append(struct.pack('<Bi', TOK_RETURNSTATUS, status))
            else:
                out.append(error_token(str(err), err.number, err.state, err.severity))
            more = not r.eof() and r.d[r.p] in (0x80, 0xFF)
            out.append(done_token(TOK_DONEPROC, (DONE_ERROR if err else 0) | (DONE_MORE if more else 0), 0, None))
            if more:
                r.take(1)
            else:
                break
        self.send(b''.join(out))

    def rpc_events(self, name, params):
        self.return_status = 0
        lname = name.lower().split('.')[-1].strip('[]')
        if lname == 'sp_executesql':
            sql = params[0][1] if params else ''
            variables = {}
            for pname, value, flags, ti in params[2:]:
                variables[pname if pname.startswith('@') else '@' + pname] = value
            return self.runner.run_batch(sql or '', variables)
        if lname in ('sp_prepare', 'sp_prepexec', 'sp_execute', 'sp_unprepare'):
            raise tsql.TsqlError('%s (SqlCommand.Prepare) is not supported by the SQL Server stand-in' % name, 2812)
        args = [(p[0] or None, p[1]) for p in params]

        def gen():
            for ev in self.runner.run_proc(name, args):
                if isinstance(ev, tuple) and ev[0] == 'return':
                    self.return_status = ev[1]
                else:
                    yield ev
        return gen()

    def transmgr(self, payload):
        r = Reader(payload)
        skip_all_headers(r)
        req = r.u16()
        out = []
        err = None
        try:
            if req == 5:        # TM_BEGIN_XACT
                self.begin_tran()
            elif req == 7:      # TM_COMMIT_XACT
                r.bvarchar() if not r.eof() else None
                flags = r.u8() if not r.eof() else 0
                self.trancount = min(self.trancount, 1)
                self.commit_tran()
                if flags & 1:
                    self.begin_tran()
            elif req == 8:      # TM_ROLLBACK_XACT
                r.bvarchar() if not r.eof() else None
                flags = r.u8() if not r.eof() else 0
                if self.trancount:
                    self.rollback_tran()
                if flags & 1:
                    self.begin_tran()
            elif req == 9:      # TM_SAVE_XACT
                name = r.bvarchar()
                self.db.execute('SAVEPOINT "%s"' % name.replace('"', ''))
            elif req == 6:      # TM_PROMOTE_XACT: hand back an opaque token for this transaction
                tok = self.descriptor()
                out.append(struct.pack('<BHB', TOK_ENVCHANGE, 1 + 4 + len(tok) + 1, 15) +
                           struct.pack('<I', len(tok)) + tok + b'\x00')
            elif req == 0:      # TM_GET_DTC_ADDRESS
                raise tsql.TsqlError('Distributed transactions are not supported by the SQL Server stand-in', 8501)
            elif req == 1:      # TM_PROPAGATE_XACT
                raise tsql.TsqlError('Distributed transactions are not supported by the SQL Server stand-in', 8501)
            else:
                raise tsql.TsqlError('Unsupported transaction manager request %d' % req, 8501)
        except tsql.TsqlError as e:
            err = e
        except sqlite3.Error as e:
            err = tsql.TsqlError(str(e))
        out = self.pending_env + out
        self.pending_env = []
        if err:
            out.append(error_token(str(err), err.number, err.state, err.severity))
        out.append(done_token(TOK_DONE, DONE_ERROR if err else 0, 0, None))
        self.send(b''.join(out))


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        self.request.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
        Session(self.server, self.request).serve()


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True

    def __init__(self, port, catalogs):
        socketserver.ThreadingTCPServer.__init__(self, ('127.0.0.1', port), Handler)
        self.catalogs = catalogs
        self.next_tran = 0


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    ap = argparse.ArgumentParser(description='SQL Server stand-in (TDS on 127.0.0.1, SQLite storage)')
    ap.add_argument('--port', type=int, required=True)
    ap.add_argument('--data', required=True, help='folder of the catalogs\' SQLite files')
    ap.add_argument('--db', default=os.path.normpath(os.path.join(here, '..', '..', 'db')),
                    help='folder of the schema files <catalog>.sql')
    a = ap.parse_args()
    os.makedirs(a.data, exist_ok=True)
    srv = Server(a.port, Catalogs(a.data, a.db))
    print('SQL Server stand-in listening on 127.0.0.1:%d, data %s' % (a.port, a.data), flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
