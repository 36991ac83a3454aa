#!/usr/bin/env python3
"""Stand-in for the SMS gateways the salary page sends through (send_sms's gateway, whose address is
web.config's SMSGatewayURL, and sendNewSMS's, whose address is the sms_mastersettings row): an HTTP server
on 127.0.0.1 that records each message it is sent.

GET <any path>?dest=NUMBERS&msg=TEXT (send_sms) or ?mno=NUMBERS&msg=TEXT (sendNewSMS) records one message
for each comma-separated number and answers with their message ids, comma-separated, in the same order.
GET /messages answers with the recorded messages, one JSON object a line: id, number, text.
Usage: smsgateway.py PORT
"""
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

messages = []
lock = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        with lock:
            if url.path == "/messages":
                body = "".join(json.dumps(m) + "\n" for m in messages)
            else:
                query = parse_qs(url.query, keep_blank_values=True)
                text = query.get("msg", [""])[0]
                ids = []
                for number in (query.get("dest") or query.get("mno") or [""])[0].split(","):
                    ids.append(str(len(messages) + 1))
                    messages.append({"id": ids[-1], "number": number, "text": text})
                body = ",".join(ids)
        data = body.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
