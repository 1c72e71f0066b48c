#!/usr/bin/env python3
"""Stand-in for the studio's forum, which Teldevex.AutoUpd (src/Teldevex.cs) reads to update
the program. It serves on 127.0.0.1 the two pages that AutoUpd parses, made from its command
line, and the file it offers, with its Content-Length, over https only: as a proxy, it takes the
program's CONNECT for the forum's host (the program reaches it through http_proxy with its own
addresses unchanged) and answers inside the tunnel with a certificate for that host. The
certificate is made by openssl at the first start, as forum.crt and forum.key in the working
directory; the program trusts it once it is in the user's Mono store (cert-sync --user forum.crt).

usage: forum.py PORT PROGRAM_NUMBER NEWEST_VERSION FILE [CHANGELOG_LINE ...]
The changelog lines are shown as given, newest first: " 版本1.0.1", its changes, then
" 版本1.0.0" and so on; AutoUpd shows the lines above the entry of the version it runs.
"""
import http.server
import os
import ssl
import subprocess
import sys
import urllib.parse

port, number, newest, offered = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
changelog = sys.argv[5:]
host = "www.rallator.example"
if not os.path.exists("forum.crt"):
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2", "-subj", "/CN=" + host,
                    "-addext", "subjectAltName=DNS:" + host, "-keyout", "forum.key", "-out", "forum.crt"],
                   check=True, capture_output=True)
tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain("forum.crt", "forum.key")


class Forum(http.server.BaseHTTPRequestHandler):
    def do_CONNECT(self):
        if self.path != host + ":443":
            self.send_error(404)
            return
        self.send_response(200)
        self.end_headers()
        self.connection = tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb")
        self.handle_one_request()

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = urllib.parse.parse_qs(url.query)
        if not isinstance(self.connection, ssl.SSLSocket):
            self.send_error(404)
            return
        if url.path == "/archiver/" and url.query == "tid-%s.html" % number:
            body = ("<html><head><title>[%s]</title></head><body>更新记录：<br />\n" % newest
                    + "".join(line + "<br />\n" for line in changelog)
                    + "</body></html>").encode()
        elif url.path == "/forum.php" and query.get("tid") == [number] and query.get("mod") == ["viewthread"]:
            link = "https://%s/forum.php?mod=attachment&amp;tid=%s" % (self.headers["Host"], number)
            body = ('<img src="binary.gif" /> <a href="%s" target="_blank">%s</a>' % (link, offered)).encode()
        elif url.path == "/forum.php" and query.get("tid") == [number] and query.get("mod") == ["attachment"] and os.path.exists(offered):
            with open(offered, "rb") as f:
                body = f.read()
        else:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(("127.0.0.1", port), Forum).serve_forever()
