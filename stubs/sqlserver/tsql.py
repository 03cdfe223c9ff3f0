# Stands in for: the T-SQL language of Microsoft SQL Server, as far as this
# project's own SQL uses it, run on SQLite (python3 standard library only).
#
# Everything that turns T-SQL into something SQLite runs lives in this one
# file, in three layers:
#   1. tokenize()          - T-SQL text -> tokens (strings, [names], @vars, ...)
#   2. Parser              - tokens -> statements: IF/ELSE, BEGIN..END, WHILE,
#                            DECLARE, SET, EXEC, BEGIN/COMMIT/ROLLBACK TRAN,
#                            CREATE PROCEDURE, RETURN, PRINT, RAISERROR and
#                            plain SQL statements (batches need no semicolons).
#   3. rewrite()           - one plain SQL statement -> SQLite SQL. One small
#                            function per T-SQL feature, listed in REWRITES:
#                            TOP n (also `top 1 1`, in subqueries too) -> LIMIT,
#                            ISNULL -> IFNULL, LEN -> LENGTH,
#                            @@IDENTITY / SCOPE_IDENTITY() / IDENT_CURRENT ->
#                            last_insert_rowid(), CONVERT(type, x[, style]),
#                            DATEDIFF/DATEADD/DATEPART(unit, ...), N'..' literals,
#                            WITH (NOLOCK) table hints, date literals written in
#                            the client's culture ('7/3/2025 12:00:00 AM') -> ISO.
#                            dbo.Name / [dbo].[Name] -> Name.
#                            'a' + b string concatenation -> ||, STRING_AGG(x, sep)
#                            [WITHIN GROUP (..)] -> group_concat, STR() function.
#                            GETDATE(), datediff(), dateadd(), tsql_convert()...
#                            are SQLite functions registered by register_functions().
# To support more T-SQL, add a function to REWRITES (plain statements) or a
# branch to Parser.statement()/Runner.execute() (control flow).
#
# Datetimes are stored as ISO text 'YYYY-MM-DD HH:MM:SS.fff'. The schema's datetime columns get the collation
# tsql_datetime (datetime_columns()), so they compare and sort in datetime order however a value or literal is
# written. Decimals: CAST/CONVERT rounds to the type's scale, and a result column that is a decimal table column
# or a CAST/CONVERT to decimal keeps its declared scale (Runner._decltypes).

import datetime
import decimal
import re

# --------------------------------------------------------------------------
# values

DT_FMT = '%Y-%m-%d %H:%M:%S.%f'


def dt_to_text(d):
    if isinstance(d, datetime.datetime):
        return d.strftime(DT_FMT)[:-3]
    if isinstance(d, datetime.date):
        return d.strftime('%Y-%m-%d') + ' 00:00:00.000'
    return d


_DT_PATTERNS = [
    '%Y-%m-%d %H:%M:%S.%f', '%Y-%m-%d %H:%M:%S', '%Y-%m-%d %H:%M', '%Y-%m-%d',
    '%Y-%m-%dT%H:%M:%S.%f', '%Y-%m-%dT%H:%M:%S', '%Y%m%d',
    '%Y/%m/%d %H:%M:%S', '%Y/%m/%d %H:%M', '%Y/%m/%d',
    '%m/%d/%Y %I:%M:%S %p', '%m/%d/%Y %H:%M:%S', '%m/%d/%Y %H:%M', '%m/%d/%Y',
]


def parse_dt(v):
    """A datetime from a stored value (ISO text mostly), or None."""
    if v is None:
        return None
    if isinstance(v, datetime.datetime):
        return v
    if isinstance(v, bytes):
        v = v.decode('utf-8', 'replace')
    s = str(v).strip()
    for p in _DT_PATTERNS:
        try:
            return datetime.datetime.strptime(s, p)
        except ValueError:
            pass
    return None


def now_text():
    return dt_to_text(datetime.datetime.now())


class TsqlError(Exception):
    """An error sent back to the client as an ERROR token (SqlException)."""

    def __init__(self, message, number=50000, severity=16, state=1):
        Exception.__init__(self, message)
        self.number = number
        self.severity = severity
        self.state = state


# --------------------------------------------------------------------------
# 1. tokens

class Tok(object):
    __slots__ = ('kind', 'text')

    def __init__(self, kind, text):
        self.kind = kind    # ws, comment, str, name, qname, var, sysvar, num, op
        self.text = text

    @property
    def up(self):
        return self.text.upper() if self.kind == 'name' else None

    def __repr__(self):
        return '%s:%r' % (self.kind, self.text)


_TOKEN_RE = re.compile(r"""
    (?P<ws>\s+)
  | (?P<comment>--[^\n]*|/\*.*?\*/)
  | (?P<str>[Nn]?'(?:[^']|'')*')
  | (?P<qname>\[[^\]]*\]|"[^"]*")
  | (?P<sysvar>@@[A-Za-z_][A-Za-z0-9_]*)
  | (?P<var>@[A-Za-z0-9_#$]+)
  | (?P<num>(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?)
  | (?P<name>[A-Za-z_#\u0080-\uffff][A-Za-z0-9_#$\u0080-\uffff]*)
  | (?P<op><>|!=|<=|>=|!<|!>|\|\||::|.)
""", re.S | re.X)


def tokenize(sql):
    out = []
    pos = 0
    while pos < len(sql):
        m = _TOKEN_RE.match(sql, pos)
        if m is None:   # unterminated string/comment: take the rest as one token
            out.append(Tok('str' if sql[pos] in "'Nn" else 'op', sql[pos:]))
            break
        kind = m.lastgroup
        out.append(Tok(kind, m.group(kind)))
        pos = m.end()
    return out


def sig(tokens):
    """Tokens without whitespace and comments."""
    return [t for t in tokens if t.kind not in ('ws', 'comment')]


def join(tokens, for_sqlite=False):
    out = []
    prev = None
    for t in tokens:
        if prev is not None and t.kind not in ('ws', 'comment') and prev.kind not in ('ws', 'comment'):
            a, b = prev.text[-1:], t.text[:1]
            if (a.isalnum() or a in '_@]\'') and (b.isalnum() or b in '_@[\''):
                out.append(' ')
        out.append('@__sys_' + t.text[2:].lower() if for_sqlite and t.kind == 'sysvar' else t.text)
        prev = t
    return ''.join(out)


# --------------------------------------------------------------------------
# 2. statements

class Stmt(object):
    def __init__(self, kind, **kw):
        self.kind = kind
        self.__dict__.update(kw)


# words that begin a new statement at paren depth 0
STMT_START = set('''SELECT INSERT UPDATE DELETE IF ELSE BEGIN END DECLARE SET EXEC EXECUTE
WHILE RETURN PRINT COMMIT ROLLBACK CREATE DROP ALTER TRUNCATE RAISERROR BREAK CONTINUE
WITH MERGE'''.split())


class Parser(object):
    def __init__(self, tokens):
        self.t = sig(tokens)
        self.i = 0

    # helpers
    def peek(self, k=0):
        j = self.i + k
        return self.t[j] if j < len(self.t) else None

    def peek_up(self, k=0):
        t = self.peek(k)
        return t.up if t is not None else None

    def take(self):
        t = self.t[self.i]
        self.i += 1
        return t

    def at_end(self):
        return self.i >= len(self.t)

    def statements(self, until_end=False):
        out = []
        while not self.at_end():
            u = self.peek_up()
            if self.peek().text == ';':
                self.i += 1
                continue
            if until_end and u == 'END':
                self.i += 1
                return out
            out.append(self.statement())
        if until_end:
            raise TsqlError("Incorrect syntax near the end of the batch: BEGIN without END.", 102)
        return out

    def statement(self):
        u = self.peek_up()
        if u == 'IF':
            self.i += 1
            cond = self.expr_until_statement()
            then = self.statement()
            els = None
            while not self.at_end() and self.peek().text == ';':
                self.i += 1
            if self.peek_up() == 'ELSE':
                self.i += 1
                els = self.statement()
            return Stmt('if', cond=cond, then=then, els=els)
        if u == 'WHILE':
            self.i += 1
            cond = self.expr_until_statement()
            return Stmt('while', cond=cond, body=self.statement())
        if u == 'BEGIN':
            n = self.peek_up(1)
            if n in ('TRAN', 'TRANSACTION'):
                self.i += 2
                self.skip_tran_name()
                return Stmt('begin_tran')
            if n == 'TRY':
                raise TsqlError("TRY/CATCH is not supported by the SQL Server stand-in", 102)
            self.i += 1
            return Stmt('block', body=self.statements(until_end=True))
        if u in ('COMMIT', 'ROLLBACK'):
            self.i += 1
            if self.peek_up() in ('TRAN', 'TRANSACTION', 'WORK'):
                self.i += 1
            self.skip_tran_name()
            return Stmt(u.lower())
        if u == 'DECLARE':
            self.i += 1
            return Stmt('declare', items=self.declare_items())
        if u == 'SET' and self.peek(1) is not None and self.peek(1).kind == 'var':
            self.i += 1
            name = self.take().text
            op = self.take().text  # = (or += ...)
            if op in ('+', '-', '*', '/') and self.peek() is not None and self.peek().text == '=':
                self.i += 1
            else:
                op = ''
            return Stmt('set_var', name=name, op=op, expr=self.plain_tokens())
        if u == 'SET':
            self.i += 1
            opt = self.plain_tokens()
            return Stmt('set_option', tokens=opt)
        if u in ('EXEC', 'EXECUTE'):
            self.i += 1
            return self.exec_stmt()
        if u == 'RETURN':
            self.i += 1
            expr = None
            if not self.at_end() and self.peek_up() not in STMT_START and self.peek().text != ';':
                expr = self.plain_tokens()
            return Stmt('return', expr=expr)
        if u in ('BREAK', 'CONTINUE'):
            self.i += 1
            return Stmt(u.lower())
        if u == 'PRINT':
            self.i += 1
            return Stmt('print', expr=self.plain_tokens())
        if u == 'RAISERROR':
            self.i += 1
            return Stmt('raiserror', expr=self.plain_tokens())
        if u in ('CREATE', 'ALTER') and self.peek_up(1) in ('PROC', 'PROCEDURE'):
            start = self.i
            self.i = len(self.t)
            return Stmt('create_proc', tokens=self.t[start:])
        return Stmt('sql', tokens=self.plain_tokens())

    def skip_tran_name(self):
        t = self.peek()
        if t is not None and (t.kind in ('var', 'qname') or (t.kind == 'name' and t.up not in STMT_START)):
            self.i += 1

    def declare_items(self):
        items = []
        while True:
            name = self.take().text
            if self.peek_up() == 'AS':
                self.i += 1
            type_toks = []
            depth = 0
            while not self.at_end():
                t = self.peek()
                if depth == 0 and (t.text in (',', '=', ';') or t.up in STMT_START):
                    break
                depth += t.text == '('
                depth -= t.text == ')'
                type_toks.append(self.take())
            expr = None
            if not self.at_end() and self.peek().text == '=':
                self.i += 1
                expr = self.plain_tokens(stop_at_comma=True)
            items.append((name, join(type_toks), expr))
            if not self.at_end() and self.peek().text == ',':
                self.i += 1
                continue
            return items

    def exec_stmt(self):
        ret = None
        if self.peek() is not None and self.peek().kind == 'var' and self.peek(1) is not None and self.peek(1).text == '=':
            ret = self.take().text
            self.i += 1
        name_toks = [self.take()]
        while self.peek() is not None and self.peek().text == '.':
            name_toks.append(self.take())
            name_toks.append(self.take())
        name = proc_name(name_toks)
        args = []
        if self.peek() is not None and self.peek().text == '(':
            raise TsqlError("EXEC of a string is not supported by the SQL Server stand-in", 102)
        while not self.at_end() and self.peek().text != ';' and not (self.peek_up() in STMT_START):
            pname = None
            if self.peek().kind == 'var' and self.peek(1) is not None and self.peek(1).text == '=':
                pname = self.take().text
                self.i += 1
            expr = self.plain_tokens(stop_at_comma=True, stop_words=('OUTPUT', 'OUT'))
            output = False
            if self.peek_up() in ('OUTPUT', 'OUT'):
                self.i += 1
                output = True
            args.append((pname, expr, output))
            if not self.at_end() and self.peek().text == ',':
                self.i += 1
                continue
            break
        return Stmt('exec', name=name, args=args, ret=ret)

    def expr_until_statement(self):
        """The condition of IF/WHILE: tokens up to the statement it guards."""
        out = []
        depth = 0
        while not self.at_end():
            t = self.peek()
            if depth == 0 and t.up in STMT_START and out:
                break
            depth += t.text == '('
            depth -= t.text == ')'
            out.append(self.take())
        return out

    def plain_tokens(self, stop_at_comma=False, stop_words=()):
        """One plain statement (or expression): tokens up to the next statement at depth 0."""
        out = []
        depth = 0
        case = 0
        first = None
        seen = set()
        while not self.at_end():
            t = self.peek()
            u = t.up
            if depth == 0:
                if t.text == ';':
                    break
                if stop_at_comma and t.text == ',':
                    break
                if u in stop_words:
                    break
                if u in STMT_START and out and not self.continues(u, first, seen, out, case):
                    break
            if u == 'CASE':
                case += 1
            elif u == 'END' and case:
                case -= 1
            depth += t.text == '('
            depth -= t.text == ')'
            if depth == 0 and u:
                seen.add(u)
            if first is None:
                first = u
            out.append(self.take())
        return out

    @staticmethod
    def continues(u, first, seen, out, case):
        prev = out[-1]
        pu = prev.up
        if u in ('END', 'ELSE') and case:
            return True
        if u == 'SELECT':
            if pu in ('UNION', 'ALL', 'EXCEPT', 'INTERSECT'):
                return True
            if first == 'INSERT' and 'VALUES' not in seen and 'SELECT' not in seen:
                return True
            if first == 'WITH' and 'SELECT' not in seen:
                return True
            return False
        if u == 'SET' and first == 'UPDATE' and 'SET' not in seen:
            return True
        if u == 'WITH' and (prev.kind in ('name', 'qname') and first in ('SELECT', 'UPDATE', 'DELETE', 'INSERT')):
            return True   # table hint: FROM t WITH (NOLOCK)
        if u in ('INSERT', 'UPDATE', 'DELETE', 'SELECT') and first == 'WITH' and len(seen) and 'SELECT' not in seen:
            return True
        if first in ('CREATE', 'DROP', 'ALTER') and u not in ('SELECT', 'INSERT', 'UPDATE', 'DELETE', 'IF',
                                                             'EXEC', 'EXECUTE', 'DECLARE', 'SET', 'CREATE',
                                                             'DROP', 'ALTER', 'BEGIN', 'PRINT'):
            return True
        if u in ('DELETE', 'UPDATE') and pu == 'ON':
            return True   # ON DELETE CASCADE
        return False


def proc_name(tokens):
    parts = [t.text for t in tokens if t.text != '.']
    n = parts[-1] if parts else ''
    if n[:1] in '["':
        n = n[1:-1]
    return n


# --------------------------------------------------------------------------
# 3. rewriting one plain statement for SQLite

def _find_close(tokens, i):
    """Index of the ')' matching the '(' at tokens[i] (significant tokens)."""
    depth = 0
    for j in range(i, len(tokens)):
        if tokens[j].text == '(':
            depth += 1
        elif tokens[j].text == ')':
            depth -= 1
            if depth == 0:
                return j
    return len(tokens) - 1


def _split_args(tokens):
    """Split tokens (inside a call's parens) at depth-0 commas."""
    args, cur, depth = [], [], 0
    for t in tokens:
        if t.text == ',' and depth == 0:
            args.append(cur)
            cur = []
            continue
        depth += t.text == '('
        depth -= t.text == ')'
        cur.append(t)
    args.append(cur)
    return args


def rw_top(t):
    """SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n (per SELECT, subqueries too)."""
    i = 0
    while i < len(t):
        if t[i].up == 'SELECT':
            j = i + 1
            if j < len(t) and t[j].up in ('DISTINCT', 'ALL'):
                j += 1
            if j < len(t) and t[j].up == 'TOP':
                if t[j + 1].text == '(':
                    k = _find_close(t, j + 1)
                    limit = t[j + 2:k]
                else:
                    k = j + 1
                    limit = [t[k]]
                end = k + 1
                if end < len(t) and t[end].up == 'PERCENT':
                    raise TsqlError("TOP n PERCENT is not supported by the SQL Server stand-in", 102)
                del t[j:end]
                # end of this SELECT: where depth falls below its own depth
                depth = 0
                m = i + 1
                while m < len(t):
                    if t[m].text == '(':
                        depth += 1
                    elif t[m].text == ')':
                        if depth == 0:
                            break
                        depth -= 1
                    m += 1
                t[m:m] = [Tok('name', 'LIMIT'), Tok('op', '(')] + limit + [Tok('op', ')')]
        i += 1
    return t


def rw_names(t):
    """Renamed functions and T-SQL-only words."""
    ren = {'ISNULL': 'IFNULL', 'LEN': 'LENGTH', 'GETUTCDATE': 'getutcdate', 'NEWID': 'newid',
           'CHARINDEX': 'charindex', 'SYSDATETIME': 'GETDATE'}
    out = []
    for i, x in enumerate(t):
        u = x.up
        nxt = t[i + 1].text if i + 1 < len(t) else ''
        if u in ren and nxt == '(':
            out.append(Tok('name', ren[u]))
        elif u in ('SCOPE_IDENTITY', 'IDENT_CURRENT') and nxt == '(':
            k = _find_close(t, i + 1)
            for m in range(i + 1, k + 1):
                t[m] = Tok('ws', '')
            out.append(Tok('name', 'last_insert_rowid()'))
        elif x.kind == 'sysvar' and x.text.upper() == '@@IDENTITY':
            out.append(Tok('name', 'last_insert_rowid()'))
        elif x.kind == 'str' and x.text[:1] in 'Nn':
            out.append(Tok('str', x.text[1:]))
        else:
            out.append(x)
    return [x for x in out if not (x.kind == 'ws' and x.text == '')]


def rw_unit_functions(t):
    """DATEDIFF(day, a, b) / DATEADD(day, n, d) / DATEPART(hour, d): the unit becomes a string."""
    for i, x in enumerate(t):
        if x.up in ('DATEDIFF', 'DATEADD', 'DATEPART', 'DATENAME') and i + 2 < len(t) and t[i + 1].text == '(' \
                and t[i + 2].kind == 'name':
            t[i + 2] = Tok('str', "'" + t[i + 2].text.lower() + "'")
    return t


def rw_convert(t):
    """CONVERT(type, x[, style]) -> tsql_convert('type', x, style); CAST(x AS date types) likewise."""
    i = 0
    while i < len(t):
        if t[i].up == 'CONVERT' and i + 1 < len(t) and t[i + 1].text == '(':
            k = _find_close(t, i + 1)
            args = _split_args(t[i + 2:k])
            typ = join(args[0]).replace("'", '')
            new = [Tok('name', 'tsql_convert'), Tok('op', '('), Tok('str', "'" + typ + "'"), Tok('op', ',')]
            new += args[1] if len(args) > 1 else [Tok('name', 'NULL')]
            new += [Tok('op', ',')] + (args[2] if len(args) > 2 else [Tok('name', 'NULL')]) + [Tok('op', ')')]
            t[i:k + 1] = new
        elif t[i].up == 'CAST' and i + 1 < len(t) and t[i + 1].text == '(':
            k = _find_close(t, i + 1)
            inner = t[i + 2:k]
            depth = 0
            for m, x in enumerate(inner):
                depth += x.text == '('
                depth -= x.text == ')'
                if depth == 0 and x.up == 'AS':
                    typ = join(inner[m + 1:])
                    if typ.split('(')[0].strip().upper() in ('DATETIME', 'DATE', 'SMALLDATETIME', 'DATETIME2',
                                                             'VARCHAR', 'NVARCHAR', 'CHAR', 'NCHAR', 'DECIMAL',
                                                             'NUMERIC', 'MONEY', 'BIT'):
                        t[i:k + 1] = [Tok('name', 'tsql_convert'), Tok('op', '('), Tok('str', "'" + typ + "'"),
                                      Tok('op', ',')] + inner[:m] + [Tok('op', ','), Tok('name', 'NULL'), Tok('op', ')')]
                    break
        i += 1
    return t


def rw_hints(t):
    """FROM t WITH (NOLOCK) / t (NOLOCK): table hints dropped."""
    hints = ('NOLOCK', 'ROWLOCK', 'UPDLOCK', 'READPAST', 'HOLDLOCK', 'TABLOCK', 'TABLOCKX', 'READUNCOMMITTED',
             'PAGLOCK', 'XLOCK')
    i = 0
    while i < len(t):
        if t[i].text == '(' and i + 1 < len(t) and t[i + 1].up in hints:
            k = _find_close(t, i)
            start = i - 1 if i > 0 and t[i - 1].up == 'WITH' else i
            del t[start:k + 1]
            i = start
            continue
        i += 1
    return t


_LOCAL_DATE = re.compile(r"^'(\d{1,4})/(\d{1,2})/(\d{1,4})(?: (\d{1,2}):(\d{2})(?::(\d{2})(?:\.(\d+))?)?(?: ?([AaPp][Mm]))?)?'$")


def rw_date_literals(t):
    """'7/3/2025 12:00:00 AM' or '2025/7/3 0:00:00' (a DateTime formatted into the SQL) -> ISO text,
    as SQL Server turns such strings into datetimes when it compares them with datetime columns."""
    for i, x in enumerate(t):
        if x.kind == 'str':
            m = _LOCAL_DATE.match(x.text)
            if not m:
                continue
            a, b, c, hh, mi, ss, frac, ampm = m.groups()
            if len(a) == 4:
                y, mo, d = int(a), int(b), int(c)
            elif len(c) == 4:
                mo, d, y = int(a), int(b), int(c)
            else:
                continue
            h = int(hh or 0)
            if ampm:
                h = h % 12 + (12 if ampm.upper() == 'PM' else 0)
            try:
                dt = datetime.datetime(y, mo, d, h, int(mi or 0), int(ss or 0),
                                       int(((frac or '0') + '000000')[:6]))
            except ValueError:
                continue
            t[i] = Tok('str', "'" + dt_to_text(dt) + "'")
    return t


def rw_schema(t):
    """dbo.Name / [dbo].[Name]: the default schema prefix dropped (SQLite has one schema per catalog)."""
    i = 0
    while i + 2 < len(t):
        if (t[i].up == 'DBO' or (t[i].kind == 'qname' and t[i].text[1:-1].lower() == 'dbo')) and t[i + 1].text == '.' \
                and t[i + 2].kind in ('name', 'qname') and (i == 0 or t[i - 1].text != '.'):
            del t[i:i + 2]
        i += 1
    return t


_TEXT_TYPES = ('VARCHAR', 'NVARCHAR', 'CHAR', 'NCHAR', 'TEXT', 'NTEXT')
_TEXT_FUNCS = ('LTRIM', 'RTRIM', 'STR', 'SUBSTRING', 'LEFT', 'RIGHT', 'UPPER', 'LOWER', 'REPLACE')


def _is_text_call(t, name_idx):
    """t[name_idx] starts a call giving text: CONVERT/CAST to a char type (tsql_convert('varchar..', ..)) or a
    string function."""
    x = t[name_idx]
    if x.kind != 'name' or name_idx + 1 >= len(t) or t[name_idx + 1].text != '(':
        return False
    if x.text == 'tsql_convert':
        a = t[name_idx + 2] if name_idx + 2 < len(t) else None
        return a is not None and a.kind == 'str' and a.text.strip("'").split('(')[0].strip().upper() in _TEXT_TYPES
    return x.up in _TEXT_FUNCS


def rw_concat(t):
    """a + b where a or b is a string literal or a text-giving call -> a || b (T-SQL string concatenation)."""
    for i, x in enumerate(t):
        if x.text != '+' or x.kind != 'op' or i == 0 or i + 1 >= len(t):
            continue
        left, right = t[i - 1], t[i + 1]
        if left.kind == 'op' and left.text != ')':
            continue    # unary +
        text = left.kind == 'str' or right.kind == 'str' or _is_text_call(t, i + 1)
        if not text and left.text == ')':
            depth, j = 0, i - 1
            while j >= 0:
                depth += t[j].text == ')'
                depth -= t[j].text == '('
                if depth == 0:
                    break
                j -= 1
            text = j > 0 and _is_text_call(t, j - 1)
        if text:
            t[i] = Tok('op', '||')
    return t


def rw_string_agg(t):
    """STRING_AGG(x, sep) [WITHIN GROUP (ORDER BY ..)] -> group_concat(x, sep); the order comes from the rows
    fed in (an ordered derived table)."""
    i = 0
    while i < len(t):
        if t[i].up == 'STRING_AGG' and i + 1 < len(t) and t[i + 1].text == '(':
            t[i] = Tok('name', 'group_concat')
            k = _find_close(t, i + 1)
            if k + 2 < len(t) and t[k + 1].up == 'WITHIN' and t[k + 2].up == 'GROUP' and k + 3 < len(t) \
                    and t[k + 3].text == '(':
                del t[k + 1:_find_close(t, k + 3) + 1]
        i += 1
    return t


REWRITES = [rw_hints, rw_top, rw_names, rw_unit_functions, rw_convert, rw_string_agg, rw_concat,
            rw_date_literals, rw_schema]


def rewrite(tokens):
    t = list(sig(tokens))
    for f in REWRITES:
        t = f(t)
    return t


# --------------------------------------------------------------------------
# SQLite functions for T-SQL built-ins

_UNITS = {'day': 'day', 'dd': 'day', 'd': 'day', 'dayofyear': 'day', 'dy': 'day', 'y': 'day',
          'hour': 'hour', 'hh': 'hour', 'minute': 'minute', 'mi': 'minute', 'n': 'minute',
          'second': 'second', 'ss': 'second', 's': 'second', 'millisecond': 'ms', 'ms': 'ms',
          'month': 'month', 'mm': 'month', 'm': 'month', 'year': 'year', 'yy': 'year', 'yyyy': 'year',
          'week': 'week', 'wk': 'week', 'ww': 'week', 'quarter': 'quarter', 'qq': 'quarter', 'q': 'quarter',
          'weekday': 'weekday', 'dw': 'weekday'}


def _unit(u):
    u = _UNITS.get(str(u).lower().strip("'"))
    if u is None:
        raise ValueError('unknown datepart')
    return u


def f_datediff(unit, a, b):
    da, db = parse_dt(a), parse_dt(b)
    if da is None or db is None:
        return None
    u = _unit(unit)
    if u == 'day':
        return (db.date() - da.date()).days
    if u == 'week':
        return ((db.date() - da.date()).days + (da.weekday() + 1) % 7 - (db.weekday() + 1) % 7) // 7
    if u == 'month':
        return (db.year - da.year) * 12 + db.month - da.month
    if u == 'quarter':
        return (db.year - da.year) * 4 + (db.month - 1) // 3 - (da.month - 1) // 3
    if u == 'year':
        return db.year - da.year
    trunc = {'hour': '%Y%m%d%H', 'minute': '%Y%m%d%H%M', 'second': '%Y%m%d%H%M%S'}
    if u in trunc:
        step = {'hour': 3600, 'minute': 60, 'second': 1}[u]
        ta = datetime.datetime.strptime(da.strftime(trunc[u]), trunc[u])
        tb = datetime.datetime.strptime(db.strftime(trunc[u]), trunc[u])
        return int((tb - ta).total_seconds()) // step
    return int((db - da).total_seconds() * 1000)


def f_dateadd(unit, n, d):
    dd = parse_dt(d)
    if dd is None or n is None:
        return None
    u = _unit(unit)
    n = int(n)
    if u in ('month', 'quarter', 'year'):
        months = n * {'month': 1, 'quarter': 3, 'year': 12}[u]
        y, m = divmod(dd.month - 1 + months, 12)
        y += dd.year
        import calendar
        day = min(dd.day, calendar.monthrange(y, m + 1)[1])
        return dt_to_text(dd.replace(year=y, month=m + 1, day=day))
    delta = {'day': datetime.timedelta(days=n), 'week': datetime.timedelta(weeks=n),
             'hour': datetime.timedelta(hours=n), 'minute': datetime.timedelta(minutes=n),
             'second': datetime.timedelta(seconds=n), 'ms': datetime.timedelta(milliseconds=n),
             'weekday': datetime.timedelta(days=n)}[u]
    return dt_to_text(dd + delta)


def f_datepart(unit, d):
    dd = parse_dt(d)
    if dd is None:
        return None
    u = _unit(unit)
    return {'day': dd.day, 'month': dd.month, 'year': dd.year, 'hour': dd.hour, 'minute': dd.minute,
            'second': dd.second, 'ms': dd.microsecond // 1000, 'quarter': (dd.month - 1) // 3 + 1,
            'weekday': (dd.weekday() + 1) % 7 + 1, 'week': int(dd.strftime('%U')) + 1}[u]


def f_convert(typ, value, style):
    """CONVERT(type, value, style) for the types and styles the project uses."""
    if value is None:
        return None
    typ = (typ or '').strip().lower()
    base = typ.split('(')[0].strip()
    size = None
    m = re.search(r'\((\w+)', typ)
    if m and m.group(1).isdigit():
        size = int(m.group(1))
    if base in ('varchar', 'nvarchar', 'char', 'nchar'):
        d = parse_dt(value) if isinstance(value, str) and re.match(r'^\d{4}-\d{2}-\d{2}', value) else None
        if d is not None and style is not None:
            st = int(style)
            fmt = {120: '%Y-%m-%d %H:%M:%S', 20: '%Y-%m-%d %H:%M:%S', 23: '%Y-%m-%d', 121: DT_FMT, 21: DT_FMT,
                   112: '%Y%m%d', 111: '%Y/%m/%d', 102: '%Y.%m.%d', 108: '%H:%M:%S', 8: '%H:%M:%S',
                   101: '%m/%d/%Y', 103: '%d/%m/%Y'}.get(st, '%Y-%m-%d %H:%M:%S')
            s = d.strftime(fmt)
            if fmt == DT_FMT:
                s = s[:-3]
        elif isinstance(value, float) and value.is_integer():
            s = str(int(value))
        else:
            s = str(value)
        return s[:size] if size else s
    if base in ('datetime', 'date', 'smalldatetime', 'datetime2'):
        d = parse_dt(value)
        if d is None:
            raise ValueError('Conversion failed when converting date and/or time from character string.')
        if base == 'date':
            d = datetime.datetime(d.year, d.month, d.day)
        return dt_to_text(d)
    if base in ('int', 'bigint', 'smallint', 'tinyint'):
        return int(float(value))
    if base == 'bit':
        return 1 if (value not in (0, '0', 'false', 'False', '') and value) else 0
    if base in ('float', 'real'):
        return float(value)
    if base in ('decimal', 'numeric', 'money'):
        # rounded half up to the type's scale (decimal(p,s); plain decimal: 0; money: 4) in decimal arithmetic;
        # the result column keeps that scale (Runner._decltypes)
        d = decimal.Decimal(str(value)).quantize(decimal.Decimal(1).scaleb(-decimal_scale(typ)), decimal.ROUND_HALF_UP)
        return int(d) if d == d.to_integral_value() else float(d)
    return value


def decimal_scale(typ):
    """Scale of a declared decimal/numeric/money type: decimal(p,s) -> s, money -> 4, decimal / decimal(p) -> 0."""
    m = re.search(r'\(\s*\d+\s*,\s*(\d+)\s*\)', typ or '')
    return int(m.group(1)) if m else (4 if (typ or '').strip().lower().startswith('money') else 0)


_DT_CANON = re.compile(r'^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$')


def collate_datetime(a, b):
    """Collation of the datetime columns: compares in datetime order whatever way a value or literal is written
    ('2026-03-10', '2026/03/10', with a time or not), as SQL Server compares datetimes; text that is no date
    compares as text."""
    a, b = _datetime_key(a), _datetime_key(b)
    return (a > b) - (a < b)


def _datetime_key(v):
    if _DT_CANON.match(v):
        return v
    d = parse_dt(v)
    return v if d is None else dt_to_text(d)


_DT_COLUMN = re.compile(r'^(\s*(?:ALTER\s+TABLE\s+\S+\s+ADD\s+(?:COLUMN\s+)?)?(?:\[[^\]]+\]|\w+)\s+'
                        r'(?:datetime2|datetime|smalldatetime|date)\b(?:\s*\(\s*\d+\s*\))?)', re.I | re.M)


def datetime_columns(schema_sql):
    """A schema batch (CREATE TABLE / ALTER TABLE .. ADD COLUMN) with its datetime columns in datetime order."""
    return _DT_COLUMN.sub(r'\1 COLLATE tsql_datetime', schema_sql)


def f_charindex(needle, hay, start=1):
    if needle is None or hay is None:
        return None
    return str(hay).lower().find(str(needle).lower(), max(int(start) - 1, 0)) + 1


def f_str(value, length=10, decimals=0):
    """STR(float[, length[, decimals]]): right-aligned fixed-point text, '*' * length when it does not fit."""
    if value is None:
        return None
    length = int(length)
    s = '%.*f' % (max(0, min(int(decimals), 16)), float(value))
    return '*' * length if len(s) > length else s.rjust(length)


def register_functions(db):
    import uuid
    db.create_function('GETDATE', 0, now_text)
    db.create_function('getutcdate', 0, lambda: dt_to_text(datetime.datetime.utcnow()))
    db.create_function('DATEDIFF', 3, f_datediff)
    db.create_function('DATEADD', 3, f_dateadd)
    db.create_function('DATEPART', 2, f_datepart)
    db.create_function('tsql_convert', 3, f_convert)
    db.create_function('newid', 0, lambda: str(uuid.uuid4()).upper())
    db.create_function('charindex', 2, f_charindex)
    db.create_function('charindex', 3, f_charindex)
    db.create_function('YEAR', 1, lambda d: f_datepart('year', d))
    db.create_function('MONTH', 1, lambda d: f_datepart('month', d))
    db.create_function('DAY', 1, lambda d: f_datepart('day', d))
    for n in (1, 2, 3):
        db.create_function('STR', n, f_str)
    db.create_collation('tsql_datetime', collate_datetime)


# --------------------------------------------------------------------------
# running statements

class ResultSet(object):
    def __init__(self, columns, rows, decltypes=None):
        self.columns = columns
        self.rows = rows
        self.decltypes = decltypes    # declared column types, given for an empty result (SQL Server types it anyway)


class Done(object):
    def __init__(self, curcmd, count):
        self.curcmd = curcmd      # TDS CurCmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update, 0 other
        self.count = count        # None: no count


class Info(object):
    def __init__(self, message):
        self.message = message


class _Return(Exception):
    def __init__(self, status):
        self.status = status


class _Break(Exception):
    pass


class _Continue(Exception):
    pass


CURCMD = {'SELECT': 0xC1, 'INSERT': 0xC3, 'DELETE': 0xC4, 'UPDATE': 0xC5}


def _select_items(t):
    """The columns (token lists) of a query's outer SELECT list (significant tokens)."""
    depth, start = 0, None
    for i, x in enumerate(t):
        if x.text == '(':
            depth += 1
        elif x.text == ')':
            depth -= 1
        elif depth == 0 and x.up == 'SELECT':
            start = i + 1 + (i + 1 < len(t) and t[i + 1].up in ('DISTINCT', 'ALL'))
            break
    if start is None:
        return []
    end, depth = start, 0
    while end < len(t) and not (depth == 0 and t[end].up in ('FROM', 'WHERE', 'GROUP', 'ORDER', 'UNION', 'LIMIT',
                                                              'EXCEPT', 'INTERSECT', 'HAVING')):
        depth += (t[end].text == '(') - (t[end].text == ')')
        end += 1
    return _split_args(t[start:end])


def coerce_param(value):
    """A value bound to SQLite."""
    if isinstance(value, decimal.Decimal):
        return int(value) if value == value.to_integral_value() else float(value)
    if isinstance(value, (datetime.datetime, datetime.date)):
        return dt_to_text(value)
    if isinstance(value, bool):
        return int(value)
    return value


class Runner(object):
    """Runs T-SQL batches for one session. `session` gives: db (sqlite3 connection),
    begin_tran()/commit_tran()/rollback_tran() and trancount, nocount, and
    procedures (name -> text) via get_proc(name)/store_proc(name, text)."""

    MAX_LOOPS = 100000

    def __init__(self, session):
        self.session = session
        self.rowcount = 0

    # entry points -----------------------------------------------------------
    def run_batch(self, sql, variables=None):
        """Runs a batch; yields ResultSet / Done / Info events. variables: {'@name': value}."""
        stmts = Parser(tokenize(sql)).statements()
        scope = dict((k.lower(), v) for k, v in (variables or {}).items())
        try:
            for ev in self._run_list(stmts, scope):
                yield ev
        except _Return:
            pass

    def run_proc(self, name, args):
        """Runs a stored procedure; args: list of (name or None, value). Yields events; the
        last event is ('return', status)."""
        text = self.session.get_proc(name)
        if text is None:
            raise TsqlError("Could not find stored procedure '%s'." % name, 2812)
        scope = self._bind_proc(text, name, args)
        status = 0
        nocount = self.session.nocount      # SET options inside a procedure end with it
        try:
            for ev in self._run_list(scope.pop('__body__'), scope):
                yield ev
        except _Return as r:
            status = r.status
        finally:
            self.session.nocount = nocount
        yield ('return', status)

    # procedures ----------------------------------------------------------------
    @staticmethod
    def parse_proc(text):
        """CREATE PROC[EDURE] name [(] @p type [= default] [OUTPUT], ... [)] [WITH ...] AS body
        -> (name, [(pname, type, default tokens or None, output)], body statements)."""
        t = sig(tokenize(text))
        i = 2
        name_toks = [t[i]]
        i += 1
        while i < len(t) and t[i].text == '.':
            name_toks += t[i:i + 2]
            i += 2
        name = proc_name(name_toks)
        params = []
        paren = i < len(t) and t[i].text == '('
        if paren:
            i += 1
        while i < len(t) and t[i].kind == 'var':
            pname = t[i].text
            i += 1
            if t[i].up == 'AS':
                i += 1
            typ, depth = [], 0
            while i < len(t):
                x = t[i]
                if depth == 0 and (x.text in (',', '=', ')') or x.up in ('OUTPUT', 'OUT', 'AS', 'WITH', 'READONLY')):
                    break
                depth += x.text == '('
                depth -= x.text == ')'
                typ.append(x)
                i += 1
            default = None
            if i < len(t) and t[i].text == '=':
                i += 1
                default = []
                while i < len(t) and t[i].text not in (',', ')') and t[i].up not in ('OUTPUT', 'OUT', 'AS'):
                    default.append(t[i])
                    i += 1
            output = False
            while i < len(t) and t[i].up in ('OUTPUT', 'OUT', 'READONLY'):
                output = output or t[i].up != 'READONLY'
                i += 1
            params.append((pname, join(typ), default, output))
            if i < len(t) and t[i].text == ',':
                i += 1
        if paren and i < len(t) and t[i].text == ')':
            i += 1
        if i < len(t) and t[i].up == 'WITH':
            while i < len(t) and t[i].up != 'AS':
                i += 1
        if i >= len(t) or t[i].up != 'AS':
            raise TsqlError("Incorrect syntax in CREATE PROCEDURE %s: AS expected." % name, 102)
        body = Parser(t[i + 1:]).statements()
        return name, params, body

    def _bind_proc(self, text, name, args):
        _, params, body = self.parse_proc(text)
        scope = {}
        byname = dict((p[0].lower(), p) for p in params)
        positional = [a for a in args if a[0] is None]
        named = dict(((a[0] if a[0].startswith('@') else '@' + a[0]).lower(), a[1]) for a in args if a[0] is not None)
        for k in named:
            if k not in byname:
                raise TsqlError("Procedure or function %s has no parameter named %s." % (name, k), 8145)
        for idx, (pname, typ, default, output) in enumerate(params):
            key = pname.lower()
            if idx < len(positional):
                v = positional[idx][1]
            elif key in named:
                v = named[key]
            elif default is not None:
                v = self._eval(default, {})
            else:
                raise TsqlError("Procedure or function '%s' expects parameter '%s', which was not supplied."
                                % (name, pname), 201)
            scope[key] = coerce_param(v)
        scope['__body__'] = body
        return scope

    # statements ---------------------------------------------------------------
    def _run_list(self, stmts, scope):
        for s in stmts:
            for ev in self._run(s, scope):
                yield ev

    def _run(self, s, scope):
        k = s.kind
        if k == 'sql':
            for ev in self._run_sql(s.tokens, scope):
                yield ev
        elif k == 'if':
            branch = s.then if self._truth(s.cond, scope) else s.els
            if branch is not None:
                for ev in self._run(branch, scope):
                    yield ev
        elif k == 'while':
            n = 0
            while self._truth(s.cond, scope):
                n += 1
                if n > self.MAX_LOOPS:
                    raise TsqlError("WHILE loop ran too long in the SQL Server stand-in", 50000)
                try:
                    for ev in self._run(s.body, scope):
                        yield ev
                except _Break:
                    break
                except _Continue:
                    continue
        elif k == 'block':
            for ev in self._run_list(s.body, scope):
                yield ev
        elif k == 'declare':
            for name, typ, expr in s.items:
                scope[name.lower()] = self._eval(expr, scope) if expr else None
        elif k == 'set_var':
            key = s.name.lower()
            if key not in scope:
                raise TsqlError('Must declare the scalar variable "%s".' % s.name, 137)
            v = self._eval(s.expr, scope)
            if s.op:
                v = self._eval([Tok('var', '@__a'), Tok('op', s.op), Tok('var', '@__b')],
                               {'@__a': scope[key], '@__b': v})
            scope[key] = v
        elif k == 'set_option':
            words = [x.up for x in s.tokens]
            if words[:1] == ['NOCOUNT']:
                self.session.nocount = words[1:2] == ['ON']
        elif k == 'begin_tran':
            self.session.begin_tran()
        elif k == 'commit':
            self.session.commit_tran()
        elif k == 'rollback':
            self.session.rollback_tran()
        elif k == 'exec':
            for ev in self._run_exec(s, scope):
                yield ev
        elif k == 'return':
            raise _Return(int(self._eval(s.expr, scope) or 0) if s.expr else 0)
        elif k == 'break':
            raise _Break()
        elif k == 'continue':
            raise _Continue()
        elif k == 'print':
            yield Info(str(self._eval(s.expr, scope)))
        elif k == 'raiserror':
            args = _split_args(s.expr[1:-1] if s.expr and s.expr[0].text == '(' else s.expr)
            msg = self._eval(args[0], scope)
            sev = int(self._eval(args[1], scope)) if len(args) > 1 else 16
            raise TsqlError(str(msg), 50000, max(sev, 11))
        elif k == 'create_proc':
            name = self.parse_proc(join(s.tokens))[0]
            self.session.store_proc(name, join(s.tokens))
            yield Done(0, None)
        else:
            raise TsqlError("Unsupported statement in the SQL Server stand-in", 102)

    def _run_exec(self, s, scope):
        args = []
        outs = []
        for pname, expr, output in s.args:
            if output and expr and expr[0].kind == 'var':
                outs.append((pname, expr[0].text.lower()))
            args.append((pname, self._eval(expr, scope)))
        status = 0
        proc_events = self.run_proc(s.name, args)
        for ev in proc_events:
            if isinstance(ev, tuple) and ev[0] == 'return':
                status = ev[1]
            else:
                yield ev
        if s.ret:
            scope[s.ret.lower()] = status

    def _bind(self, toks, scope):
        """SQLite parameters for the @variables of a rewritten statement."""
        params = {}
        for x in toks:
            if x.kind == 'var':
                key = x.text.lower()
                if key not in scope:
                    raise TsqlError('Must declare the scalar variable "%s".' % x.text, 137)
                params[x.text[1:]] = coerce_param(scope[key])
            elif x.kind == 'sysvar':
                u = x.text.upper()
                vals = {'@@ROWCOUNT': self.rowcount, '@@TRANCOUNT': self.session.trancount, '@@ERROR': 0,
                        '@@SPID': 51, '@@VERSION': 'SQL Server stand-in (SQLite)', '@@SERVERNAME': 'localhost',
                        '@@FETCH_STATUS': -1}
                if u not in vals:
                    raise TsqlError("%s is not supported by the SQL Server stand-in" % x.text, 102)
                params['__sys_' + u[2:].lower()] = vals[u]
        return params

    def _eval(self, expr_tokens, scope):
        if not expr_tokens:
            return None
        toks = [Tok('name', 'SELECT')] + rewrite(expr_tokens)
        params = self._bind(toks, scope)
        row = self._execute(join(toks, True), params).fetchone()
        return row[0] if row else None

    def _truth(self, cond, scope):
        toks = [Tok('name', 'SELECT'), Tok('name', 'CASE'), Tok('name', 'WHEN')] + rewrite(cond) + \
               [Tok('name', 'THEN'), Tok('num', '1'), Tok('name', 'ELSE'), Tok('num', '0'), Tok('name', 'END')]
        params = self._bind(toks, scope)
        return self._execute(join(toks, True), params).fetchone()[0] == 1

    def _execute(self, sql, params):
        try:
            return self.session.db.execute(sql, params)
        except TsqlError:
            raise
        except Exception as e:   # sqlite3.Error, conversion errors in functions
            raise TsqlError(str(e), 50000)

    def _run_sql(self, tokens, scope):
        toks = rewrite(tokens)
        if not toks:
            return
        first = toks[0].up
        # SELECT @a = expr, @b = expr FROM ...: assignments, no result set
        assigns = None
        if first == 'SELECT' and len(toks) > 2 and toks[1].kind == 'var' and toks[2].text == '=':
            assigns, toks = self._select_assign(toks)
        params = self._bind(toks, scope)
        cur = self._execute(join(toks, True), params)
        if cur.description is not None:
            rows = cur.fetchall()
            self.rowcount = len(rows)
            if assigns is not None:
                if rows:
                    for name, v in zip(assigns, rows[-1]):
                        if name.lower() not in scope:
                            raise TsqlError('Must declare the scalar variable "%s".' % name, 137)
                        scope[name.lower()] = v
                yield Done(0xC1, None if self.session.nocount else len(rows))
                return
            cols = [d[0] for d in cur.description]
            yield ResultSet(cols, rows, self._decltypes(toks))
            yield Done(0xC1, None if self.session.nocount else len(rows))
            return
        cmd = CURCMD.get(first if first != 'WITH' else 'SELECT', 0)
        if cmd in (0xC3, 0xC4, 0xC5):
            self.rowcount = cur.rowcount if cur.rowcount >= 0 else 0
            yield Done(cmd, None if self.session.nocount else self.rowcount)
        else:
            self.rowcount = 0
            yield Done(cmd, None)

    def _decltypes(self, toks):
        """Declared types of a query's columns, read back through a temporary view (variables as NULL); for an
        expression, the type of a CONVERT/CAST (tsql_convert) that gives the whole column, else ''."""
        db = self.session.db
        sql = join([Tok('name', 'NULL') if x.kind in ('var', 'sysvar') else x for x in toks])
        try:
            db.execute('DROP VIEW IF EXISTS temp.__result_types')
            db.execute('CREATE TEMP VIEW __result_types AS ' + sql)
            types = [r[2] for r in db.execute('PRAGMA temp.table_info(__result_types)').fetchall()]
            db.execute('DROP VIEW temp.__result_types')
        except Exception:
            return None
        items = _select_items(sig(toks))
        if len(items) == len(types):
            for i, item in enumerate(items):
                if types[i] or len(item) < 4 or item[0].text != 'tsql_convert' or item[1].text != '(':
                    continue
                alias = item[_find_close(item, 1) + 1:]     # nothing, name or AS name
                if [x.up for x in alias[:-1]] in ([], ['AS']) and (not alias or alias[-1].kind in ('name', 'qname')):
                    types[i] = item[2].text.strip("'")
        return types

    @staticmethod
    def _select_assign(toks):
        names = []
        out = [toks[0]]
        i = 1
        depth = 0
        expect_var = True
        while i < len(toks):
            x = toks[i]
            if depth == 0 and expect_var and x.kind == 'var' and i + 1 < len(toks) and toks[i + 1].text == '=':
                names.append(x.text)
                i += 2
                expect_var = False
                continue
            depth += x.text == '('
            depth -= x.text == ')'
            if depth == 0 and x.text == ',':
                expect_var = True
            out.append(x)
            i += 1
        return names, out
