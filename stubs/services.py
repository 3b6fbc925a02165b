#!/usr/bin/env python3
"""Stand-in for the two outside services the program asks, on 127.0.0.1 only.

The search service: GET /search/xml?query=<link> answers with the link's site when the site
(the link up to its first '/') is listed in sites.txt, in the answer form listed there:
"cluster" gives "cluster":"(site)", "url" gives "link":"/redirect?from=search&host=http%3A%2F%2Fsite".
An unknown link gets an answer holding no result.
Metrika: GET /stat/?host=<site> answers 200 for a site with open statistics and redirects a site
with closed statistics to /stat/forbidden (the program's API.BlockPageURI); an unknown site gets 404.

Usage: python3 services.py [port]   (port 18080 unless given)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

BLOCK_PAGE = "/stat/forbidden"


def load_sites():
    sites = {}
    with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "sites.txt")) as data:
        for line in data:
            fields = line.split()
            if fields and not fields[0].startswith("#"):
                sites[fields[0].lower()] = (fields[1], fields[2])
    return sites


SITES = load_sites()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        if url.path == "/search/xml":
            site = query.get("query", [""])[0].split("/")[0].lower()
            if site not in SITES:
                self.answer(200, '{"found":0,"results":[]}')
            elif SITES[site][1] == "cluster":
                self.answer(200, '{"found":1,"results":[{"Cluster":"(%s)","title":"%s"}]}' % (site, site))
            else:
                self.answer(200, '{"found":1,"results":[{"link":"/redirect?from=search&host=http%%3A%%2F%%2F%s","title":"%s"}]}' % (site, site))
        elif url.path == "/stat/":
            site = query.get("host", [""])[0].lower()
            if site not in SITES:
                self.answer(404, "unknown site")
            elif SITES[site][0] == "open":
                self.answer(200, "statistics of " + site)
            else:
                self.answer(302, "", BLOCK_PAGE + "?host=" + site)
        elif url.path == BLOCK_PAGE:
            self.answer(200, "statistics are closed")
        else:
            self.answer(404, "not found")

    def answer(self, status, body, location=None):
        data = body.encode("utf-8")
        self.send_response(status)
        if location:
            self.send_header("Location", location)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
