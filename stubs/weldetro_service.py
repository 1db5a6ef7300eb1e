#!/usr/bin/env python3
"""Stand-in for the maker's web service of IP via Email (setting IndirizzoServizioWeldetro).

Keeps one record per computer id in a JSON file: the registration date at first contact and the
last IP stored. Its own clock is the remote date. It sells nothing and starts no trial: every
answer is unpaid (no subscription, trial not used) and block level 10 (no block), unless the
record in the file already says otherwise.
  GET /dati?id=ID        -> key=value lines with the dates and the mail block level
  GET /ip?id=ID&ip=TEXT  -> stores TEXT as the last IP sent for the client program
usage: weldetro_service.py [--port 8082] [--file records.json]
"""
import argparse, json, os, threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

ap = argparse.ArgumentParser()
ap.add_argument("--port", type=int, default=8082)
ap.add_argument("--file", default="weldetro_records.json")
args = ap.parse_args()
lock = threading.Lock()
MAI = "0001-01-01 00:00:00"


def ora():
    return datetime.now().strftime("%Y-%m-%d %H:%M:%S")


class Servizio(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        q = parse_qs(url.query)
        cid = q.get("id", [""])[0]
        if not cid or url.path not in ("/dati", "/ip"):
            self.send_error(404)
            return
        with lock:
            records = {}
            if os.path.exists(args.file):
                with open(args.file) as f:
                    records = json.load(f)
            rec = records.setdefault(cid, {"DataRegistrazione": ora()})
            if url.path == "/ip":
                rec["IP"] = q.get("ip", [""])[0]
            with open(args.file, "w") as f:
                json.dump(records, f, indent=1)
        righe = {
            "DataInRemoto": ora(),
            "DataRegistrazione": rec["DataRegistrazione"],
            "DataScadenzaSottoscrizione": rec.get("DataScadenzaSottoscrizione", MAI),
            "DataProvaServizi": rec.get("DataProvaServizi", MAI),
            "LivelloBloccoMail": rec.get("LivelloBloccoMail", 10),
            "DataStopMail": rec.get("DataStopMail", MAI),
        }
        body = "".join("%s=%s\n" % kv for kv in righe.items()).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", args.port), Servizio).serve_forever()
