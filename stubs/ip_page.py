#!/usr/bin/env python3
"""Stand-in for the external-IP web page that IP via Email reads (setting IndirizzoPaginaIP).

Answers every GET with an address: the one written in FILE when given (read again on each
request, so a change of address can be tried), otherwise the caller's own address.
usage: ip_page.py [--port 8081] [--file FILE]
"""
import argparse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ap = argparse.ArgumentParser()
ap.add_argument("--port", type=int, default=8081)
ap.add_argument("--file")
args = ap.parse_args()


class Pagina(BaseHTTPRequestHandler):
    def do_GET(self):
        ip = self.client_address[0]
        if args.file:
            with open(args.file) as f:
                ip = f.read().strip()
        body = ("<html><body>Current IP Address: %s</body></html>" % ip).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", args.port), Pagina).serve_forever()
