#!/usr/bin/env python3
"""Stand-in for a network unit's web interface, for trying and testing FormAutomater without a device.

It is not a unit: it listens on 127.0.0.1, port 80 over HTTP and port 443 over HTTPS (a throwaway
self-signed certificate made with openssl at start), prints one line for every GET and POST
(method, path with query, posted form body, Cookie header) and answers 200 with a short page.
Only goform/webLogin (accepted when Passwd equals --hash, else sent back to login.asp) and
webNonce (a fresh random nonce) answer otherwise. Needs root for the two ports.
"""
import argparse, os, secrets, shutil, ssl, subprocess, tempfile, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

parser = argparse.ArgumentParser()
parser.add_argument("--hash", default="d47674ac2c7e54972b55dccb0338e717", help="the Passwd that goform/webLogin accepts")
args = parser.parse_args()


class Unit(BaseHTTPRequestHandler):
    def do_GET(self):
        self.answer("")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())

    def answer(self, body):
        print("%s %s body=%s cookie=%s" % (self.command, self.path, body, self.headers.get("Cookie", "")), flush=True)
        page = "<html><body>OK</body></html>"
        if self.path.startswith("/goform/webLogin") and parse_qs(body).get("Passwd") != [args.hash]:
            page = "<html><script>window.top.location='/login.asp';</script></html>"
        elif self.path.startswith("/webNonce"):
            page = secrets.token_hex(8)
        data = page.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


folder = tempfile.mkdtemp()
cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "1", "-subj", "/CN=127.0.0.1",
                "-keyout", key, "-out", cert], check=True, capture_output=True)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
shutil.rmtree(folder)

http = ThreadingHTTPServer(("127.0.0.1", 80), Unit)
https = ThreadingHTTPServer(("127.0.0.1", 443), Unit)
https.socket = context.wrap_socket(https.socket, server_side=True)
threading.Thread(target=http.serve_forever, daemon=True).start()
print("listening on 127.0.0.1:80 and 127.0.0.1:443", flush=True)
https.serve_forever()
