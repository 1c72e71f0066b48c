#!/usr/bin/env python3
"""Stand-in for the studio's forum, which Teldevex.AutoUpd (src/ReaderTuto.cs) reads to update
the program. It serves on 127.0.0.1 the two pages that AutoUpd parses, made from its command
line, and the file it offers, with its Content-Length. It answers proxy-form requests too (the
absolute URL in the request line), so the program reaches it through http_proxy with its own
addresses unchanged.

usage: forum.py PORT PROGRAM_NUMBER NEWEST_VERSION FILE [CHANGELOG_LINE ...]
The changelog lines are shown as given, newest first: " 版本1.0.1", its changes, then
" 版本1.0.0" and so on; AutoUpd shows the lines above the entry of the version it runs.
"""
import http.server
import sys
import urllib.parse

port, number, newest, offered = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
changelog = sys.argv[5:]


class Forum(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = urllib.parse.parse_qs(url.query)
        if url.path == "/archiver/" and url.query == "tid-%s.html" % number:
            body = ("<html><head><title>[%s]</title></head><body>更新记录：<br />\n" % newest
                    + "".join(line + "<br />\n" for line in changelog)
                    + "</body></html>").encode()
        elif url.path == "/forum.php" and query.get("tid") == [number] and query.get("mod") == ["viewthread"]:
            link = "http://%s/forum.php?mod=attachment&amp;tid=%s" % (self.headers["Host"], number)
            body = ('<img src="binary.gif" /> <a href="%s" target="_blank">%s</a>' % (link, offered)).encode()
        elif url.path == "/forum.php" and query.get("tid") == [number] and query.get("mod") == ["attachment"]:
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
