#!/usr/bin/env python3
"""Stand-in for the seven sites the program searches (YouTube, Google, YellowPages, Yahoo, MSN,
SuperPages, Switchboard), which are out of reach here. It is an HTTP proxy on 127.0.0.1: point
http_proxy at it and the program's own addresses reach it unchanged. Each page is computed from the
request: the listings of listings.txt that hold every word of the phrase, one page of them at the
offset asked for, and the markers that the program reads (result count, Next link, pager, session id).
As on the sites, the links to further pages are left out where the results fit on one page.

Usage: python3 stubs/sites.py [port]   (port 8888 by default)
"""
import html
import math
import os
import sys
import urllib.parse
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "listings.txt")) as f:
    LISTINGS = [line.strip() for line in f if line.strip()]

# host: (phrase parameter, offset parameter, results per page)
SITES = {
    "www.youtube.com": ("search_query", "page", 20),
    "www.google.com": ("q", "start", 10),
    "www.yellowpages.com": ("search_terms", "page", 10),
    "search.yahoo.com": ("p", "b", 10),
    "search.msn.com": ("q", "first", 10),
    "yellowpages.superpages.com": ("C", "PI", 30),
    "www.switchboard.com": ("KW", "PI", 10),
}


def first_index(name, value, size):
    """Zero-based index of the page's first result: page counts from 1, b and first from 1,
    start and PI from 0."""
    if not value:
        return 0
    n = int(value)
    if name == "page":
        return (n - 1) * size
    if name in ("b", "first"):
        return n - 1
    return n


def render(host, query):
    phrase_name, offset_name, size = SITES[host]
    q = {k: v[0] for k, v in urllib.parse.parse_qs(query).items()}
    if "PARMAPI" in q:  # Switchboard's paging values sit URL-encoded inside PARMAPI
        q.update({k: v[0] for k, v in urllib.parse.parse_qs(q["PARMAPI"]).items()})
    phrase = q.get(phrase_name, "")
    words = phrase.lower().split()
    found = [line for line in LISTINGS if all(w in line.lower() for w in words)]
    start = first_index(offset_name, q.get(offset_name), size)
    rows = found[start:start + size]
    total, a, b = len(found), min(start + 1, len(found)), start + len(rows)
    more = start + size < total
    enc, shown = urllib.parse.quote_plus(phrase), html.escape(phrase)
    items = "".join("<li>%s</li>\n" % html.escape(r) for r in rows)

    if host == "www.youtube.com":
        items = "".join('<div><span  id="RemainvidDesc%d">%s</span></div>\n' % (start + i, html.escape(r))
                        for i, r in enumerate(rows))
        head = "<p>Results %d - %d of about <strong>%d</strong></p>" % (a, b, total)
    elif host == "www.google.com":
        head = "<p>Results %d - %d of about <b>%d</b> for %s</p>" % (a, b, total, shown)
        if more:
            items += '<a href="/search?q=%s&start=%d">Next</a>' % (enc, start + size)
    elif host == "search.yahoo.com":
        head = "<p>%d - %d of about %d for %s</p>" % (a, b, total, shown)
        if more:
            items += '<a href="/search?p=%s&b=%d">Next &gt;</a>' % (enc, start + size + 1)
    elif host == "search.msn.com":
        head = "<p>%d-%d of %d results</p>" % (a, b, total)
        if more:
            items += '<a href="/results.aspx?q=%s&first=%d">Next</a>' % (enc, start + size + 1)
    elif host == "www.yellowpages.com":
        head = "<p>%s</p>" % shown
        if total > size:
            items += '<div class="pager"><a href="/search?search_terms=%s&page=%d">Last</a></div>' % (
                enc, math.ceil(total / size))
    elif host == "yellowpages.superpages.com":
        head = "<strong>Results %d-%d of %d</strong>" % (a, b, total)
    else:
        session = "%08x" % zlib.crc32(phrase.encode())
        head = '<span id="resultcount"> (%d-%d of %d) </span>' % (a, b, total)
        if more:
            items += ('<a href="/results.htm?KW=%s&PARMAPI=SRC%%3Dswitchboard2%%26sessionId%%3D%s%%26PI%%3D%d">Next</a>'
                      % (enc, session, start + size))
    return "<html><body>%s\n<ul>\n%s</ul></body></html>" % (head, items)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        if host not in SITES:
            self.send_error(404, "No stand-in for " + host)
            return
        body = render(host, url.query).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8888
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
