#!/usr/bin/env python3
"""Stand-in for the ad API server and the Tanx bidder that 007's TestApiFrm and TanxFrm talk to.

Python 3 standard library only; listens on 127.0.0.1.

    python3 stubs/adapi/server.py --port 18080 --platform KEY:SECRET [--platform KEY2:SECRET2 ...] [--price 100]

Every answer is computed from the request it gets:
  POST <base>/get      ad request (JSON built by Api3Thread.Request): checks user.id/user.token against the
                       platform key pairs and that imp w/h are numbers, counts one request for the key and
                       answers one ad with a new impid and its own show (iurl) and click (curl) URLs.
  GET  <base>/show?impid=..   counts one show for that impression (an unknown impid is refused with 404).
  GET  <base>/click?impid=..  counts one click for that impression (an unknown impid is refused with 404).
  GET  <base>/report?format=&timestamp=&key=&startdate=&enddate=&sign=
                       checks sign (sorted k=v pairs + secret, MD5, lower-case hex) and answers the
                       requests/shows/clicks counted for that key between the two dates (yyyy-MM-dd).
  POST <base>/tanx     Tanx BidRequest (protobuf): answers a BidResponse with the request's bid and one ad
                       per adzinfo whose min_cpm_price is at most this bidder's price (--price, CPM in fen).
Refusals of the JSON API are HTTP 200 with a "status" other than "100" and a "msg".
"""
import argparse
import datetime
import hashlib
import json
import sys
import threading
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qsl
from xml.sax.saxutils import escape

LOCK = threading.Lock()
PLATFORMS = {}      # key -> secret
IMPRESSIONS = {}    # impid -> {"key":..., "shows": n, "clicks": n}
COUNTS = {}         # (key, date) -> {"requests": n, "shows": n, "clicks": n}
PRICE = 100


def count(key, what):
    day = datetime.date.today().isoformat()
    row = COUNTS.setdefault((key, day), {"requests": 0, "shows": 0, "clicks": 0})
    row[what] += 1


def signature(params, secret):
    text = "".join(k + "=" + v for k, v in sorted(params.items()) if k and v) + secret
    return hashlib.md5(text.encode("utf-8")).hexdigest()


def is_number(value):
    try:
        float(str(value))
        return True
    except ValueError:
        return False


# ---------------------------------------------------------------- protobuf wire format (by hand)

def read_varint(buf, pos):
    result = shift = 0
    while True:
        b = buf[pos]
        pos += 1
        result |= (b & 0x7F) << shift
        if not b & 0x80:
            return result, pos
        shift += 7


def decode(buf):
    """Decodes one message into {field number: [raw values]} (varints as int, length-delimited as bytes)."""
    fields = {}
    pos = 0
    while pos < len(buf):
        key, pos = read_varint(buf, pos)
        num, wire = key >> 3, key & 7
        if wire == 0:
            value, pos = read_varint(buf, pos)
        elif wire == 1:
            value, pos = buf[pos:pos + 8], pos + 8
        elif wire == 2:
            length, pos = read_varint(buf, pos)
            value, pos = buf[pos:pos + length], pos + length
        elif wire == 5:
            value, pos = buf[pos:pos + 4], pos + 4
        else:
            raise ValueError("unsupported wire type %d" % wire)
        fields.setdefault(num, []).append(value)
    return fields


def varint(n):
    out = bytearray()
    while True:
        b = n & 0x7F
        n >>= 7
        if n:
            out.append(b | 0x80)
        else:
            out.append(b)
            return bytes(out)


def field_varint(num, n):
    return varint(num << 3) + varint(n)


def field_bytes(num, data):
    if isinstance(data, str):
        data = data.encode("utf-8")
    return varint((num << 3) | 2) + varint(len(data)) + data


def first(fields, num, default=None):
    return fields[num][0] if num in fields else default


def text(fields, num):
    return first(fields, num, b"").decode("utf-8", "replace")


def tanx_answer(body):
    req = decode(body)
    version = first(req, 1, 3)
    bid = text(req, 2)
    out = field_varint(1, version) + field_bytes(2, bid)
    for raw in req.get(10, []):
        adz = decode(raw)
        adz_id = first(adz, 1, 0)
        size = text(adz, 3)
        min_price = first(adz, 7, 0)
        if PRICE < min_price:
            continue
        w, _, h = size.partition("x")
        snippet = '<div style="width:%spx;height:%spx">ad %s for adzone %s (%s)</div>' % (
            w, h, size, text(adz, 2), bid)
        ad = (field_varint(1, adz_id) + field_varint(2, PRICE) + field_bytes(4, snippet)
              + field_bytes(11, hashlib.md5((bid + size).encode("utf-8")).hexdigest()[:16]))
        out += field_bytes(3, ad)
    return out


# ---------------------------------------------------------------- HTTP

class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    verbose = False

    def log_message(self, fmt, *args):
        if self.verbose:
            sys.stderr.write("adapi: " + (fmt % args) + "\n")

    def send(self, code, body, ctype="application/json; charset=utf-8"):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def send_json(self, obj, code=200):
        self.send(code, json.dumps(obj, ensure_ascii=False, separators=(",", ":")))

    def refuse(self, status, msg):
        self.send_json({"status": status, "msg": msg})

    def base_url(self, path):
        prefix = path.rsplit("/", 1)[0]
        host = self.headers.get("Host") or "%s:%d" % self.server.server_address[:2]
        return "http://%s%s/" % (host, prefix)

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length)
        path = urlsplit(self.path).path
        last = path.rstrip("/").rsplit("/", 1)[-1]
        if last == "get":
            self.ad_request(path, body)
        elif last == "tanx" or (self.headers.get("Content-Type") or "").startswith("application/octet-stream"):
            try:
                answer = tanx_answer(body)
            except (ValueError, IndexError) as e:
                self.send(400, "bad BidRequest: %s" % e, "text/plain; charset=utf-8")
                return
            self.send(200, answer, "application/octet-stream")
        else:
            self.send(404, "not found", "text/plain; charset=utf-8")

    def do_GET(self):
        parts = urlsplit(self.path)
        last = parts.path.rstrip("/").rsplit("/", 1)[-1]
        query = dict(parse_qsl(parts.query, keep_blank_values=True))
        if last in ("show", "click"):
            self.monitor(last, query.get("impid", ""))
        elif last == "report":
            self.report(query)
        else:
            self.send(404, "not found", "text/plain; charset=utf-8")

    def ad_request(self, path, body):
        try:
            req = json.loads(body.decode("utf-8"))
            user, imp = req.get("user") or {}, req.get("imp") or {}
        except (ValueError, AttributeError):
            self.refuse("101", "request is not JSON")
            return
        key, token = str(user.get("id", "")), str(user.get("token", ""))
        if not key or PLATFORMS.get(key) != token:
            self.refuse("102", "user id/token not valid")
            return
        w, h = imp.get("w", ""), imp.get("h", "")
        if not is_number(w) or not is_number(h):
            self.refuse("103", "imp w/h must be numbers")
            return
        impid = uuid.uuid4().hex
        with LOCK:
            IMPRESSIONS[impid] = {"key": key, "shows": 0, "clicks": 0}
            count(key, "requests")
            aid = str(sum(v["requests"] for (k, _), v in COUNTS.items() if k == key))
        base = self.base_url(path)
        size = "%sx%s" % (w, h)
        app = req.get("app") or {}
        self.send_json({"status": "100", "msg": "ok", "data": {"ad": {
            "ts": str(int(datetime.datetime.now().timestamp() * 1000)),
            "impid": impid,
            "creative": {
                "aid": aid,
                "link": {"type": "1", "url": base + "landing?impid=" + impid},
                "adm": {"type": "html", "title": "ad %s for %s" % (size, app.get("name", "")),
                        "html": '<div style="width:%spx;height:%spx">ad %s</div>' % (w, h, size)},
                "monitor": {"iurl": [base + "show?impid=" + impid], "curl": [base + "click?impid=" + impid]},
            }}}})

    def monitor(self, what, impid):
        with LOCK:
            imp = IMPRESSIONS.get(impid)
            if imp is not None:
                imp[what + "s"] += 1
                count(imp["key"], what + "s")
                total = imp[what + "s"]
        if imp is None:
            self.send_json({"status": "104", "msg": "unknown impid"}, 404)
            return
        self.send_json({"status": "100", "msg": what + " counted", "impid": impid, what + "s": total})

    def report(self, query):
        sign = query.pop("sign", "")
        key = query.get("key", "")
        if key not in PLATFORMS:
            self.refuse("102", "key not valid")
            return
        if sign != signature(query, PLATFORMS[key]):
            self.refuse("105", "sign not valid")
            return
        try:
            start = datetime.date.fromisoformat(query.get("startdate", ""))
            end = datetime.date.fromisoformat(query.get("enddate", ""))
        except ValueError:
            self.refuse("106", "startdate/enddate must be yyyy-MM-dd")
            return
        total = {"requests": 0, "shows": 0, "clicks": 0}
        days = []
        with LOCK:
            for (k, day), row in sorted(COUNTS.items()):
                if k == key and start <= datetime.date.fromisoformat(day) <= end:
                    days.append(dict(row, date=day))
                    for name in total:
                        total[name] += row[name]
        data = dict(total, key=key, startdate=start.isoformat(), enddate=end.isoformat(), days=days)
        if query.get("format") == "xml":
            rows = "".join("<day><date>%s</date><requests>%d</requests><shows>%d</shows><clicks>%d</clicks></day>"
                           % (d["date"], d["requests"], d["shows"], d["clicks"]) for d in days)
            self.send(200, "<result><status>100</status><msg>ok</msg><data><key>%s</key><startdate>%s</startdate>"
                      "<enddate>%s</enddate><requests>%d</requests><shows>%d</shows><clicks>%d</clicks>%s</data></result>"
                      % (escape(key), data["startdate"], data["enddate"], total["requests"], total["shows"],
                         total["clicks"], rows), "text/xml; charset=utf-8")
            return
        self.send_json({"status": "100", "msg": "ok", "data": data})


def main():
    global PRICE
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--port", type=int, required=True)
    ap.add_argument("--platform", action="append", default=[], metavar="KEY:SECRET")
    ap.add_argument("--price", type=int, default=100, help="this bidder's CPM price (fen)")
    ap.add_argument("--verbose", action="store_true")
    args = ap.parse_args()
    for pair in args.platform:
        key, sep, secret = pair.partition(":")
        if not sep:
            ap.error("--platform takes KEY:SECRET")
        PLATFORMS[key] = secret
    PRICE = args.price
    Handler.verbose = args.verbose
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
