#!/usr/bin/env python3
# Stands in for the upload services the Publish dialog reaches that can't be had here: Backblaze B2,
# YouTube, Vimeo, Frame.io and the maker's own upload service. It answers exactly the calls the program
# makes and keeps each file it receives as DIR/<service>/<file name> (YouTube: DIR/youtube/<video id>).
# Usage: service_stub.py PORT DIR   (listens on 127.0.0.1 only)
import email.parser, email.policy, json, os, sys, urllib.parse
from http.server import HTTPServer, BaseHTTPRequestHandler

port, root = int(sys.argv[1]), sys.argv[2]
base = "http://127.0.0.1:%d" % port
count = [0]


def keep(service, name, data):
    os.makedirs(os.path.join(root, service), exist_ok=True)
    with open(os.path.join(root, service, os.path.basename(name)), "wb") as f:
        f.write(data)


class Handler(BaseHTTPRequestHandler):
    def answer(self, body=None, status=200, headers=()):
        data = json.dumps(body).encode() if body is not None else b""
        self.send_response(status)
        for k, v in headers:
            self.send_header(k, v)
        if body is not None:
            self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length", 0)))

    def do_GET(self):
        if self.path.startswith("/b2api/v2/b2_authorize_account"):
            return self.answer({"accountId": "stub", "apiUrl": base, "authorizationToken": "stub-account-token"})
        self.answer({"error": "not found"}, 404)

    def do_POST(self):
        path, _, query = self.path.partition("?")
        data = self.body()
        if path == "/b2api/v2/b2_get_upload_url":
            bucket = json.loads(data)["bucketId"]
            return self.answer({"bucketId": bucket, "uploadUrl": base + "/b2/upload/" + bucket, "authorizationToken": "stub-upload-token"})
        if path.startswith("/b2/upload/"):
            name = urllib.parse.unquote(self.headers["X-Bz-File-Name"])
            keep("backblaze", name, data)
            return self.answer({"fileId": name, "fileName": name, "contentLength": len(data)})
        if path == "/upload/youtube/v3/videos":
            count[0] += 1
            vid = "video%d" % count[0]
            keep("youtube", vid, data)
            return self.answer({"id": vid, "kind": "youtube#video"})
        if path == "/vimeo/me/videos":
            name = urllib.parse.quote(json.loads(data).get("name", "video"))
            return self.answer({"uri": "/videos/1", "upload": {"approach": "tus", "upload_link": base + "/vimeo/tus/" + name}})
        if path.startswith("/frame/v2/assets/") and path.endswith("/children"):
            asset = json.loads(data)
            name = urllib.parse.quote(asset["name"])
            return self.answer({"id": "asset1", "name": asset["name"], "upload_urls": [base + "/frame/upload/" + name]}, 201)
        if path == "/diss/upload":
            msg = email.parser.BytesParser(policy=email.policy.default).parsebytes(b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + data)
            for part in msg.iter_parts():
                if part.get_filename():
                    keep("norvinia", part.get_filename(), part.get_payload(decode=True))
            return self.answer({"status": "ok"})
        self.answer({"error": "not found"}, 404)

    def do_PATCH(self):
        if self.path.startswith("/vimeo/tus/"):
            data = self.body()
            keep("vimeo", urllib.parse.unquote(self.path[len("/vimeo/tus/"):]), data)
            return self.answer(None, 204, [("Tus-Resumable", "1.0.0"), ("Upload-Offset", str(len(data)))])
        self.answer({"error": "not found"}, 404)

    def do_PUT(self):
        if self.path.startswith("/frame/upload/"):
            keep("frame", urllib.parse.unquote(self.path[len("/frame/upload/"):]), self.body())
            return self.answer(None, 200)
        self.answer({"error": "not found"}, 404)

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
