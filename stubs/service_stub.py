#!/usr/bin/env python3
# Stands in for the upload services the Publish dialog reaches that can't be had here: Backblaze B2,
# YouTube, Vimeo, Frame.io and the maker's upload service. It answers exactly the calls the program
# makes and keeps each file it receives as DIR/<service>/<file name> (YouTube: DIR/youtube/<video id>, with
# the Video sent as JSON beside it in <video id>.json; Frame.io: a file over FRAME_PART bytes is given one
# upload URL a part, and the parts are joined in order once all have arrived).
# Usage: service_stub.py PORT DIR   (listens on 127.0.0.1 only)
import email.parser, email.policy, json, os, sys, urllib.parse
from http.server import HTTPServer, BaseHTTPRequestHandler

port, root = int(sys.argv[1]), sys.argv[2]
base = "http://127.0.0.1:%d" % port
count = [0]
FRAME_PART = 8192
frame_parts = {}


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
        self.send_header("Connection", "close")  # each answer ends its connection: no client reuses it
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
        if path == "/upload/youtube/v3/videos" and "uploadType=resumable" in query:
            count[0] += 1
            vid = "video%d" % count[0]
            keep("youtube", vid + ".json", data)
            return self.answer(None, 200, [("Location", base + "/upload/youtube/v3/videos?uploadType=resumable&upload_id=" + vid)])
        if path == "/vimeo/me/videos":
            name = urllib.parse.quote(json.loads(data).get("name", "video"))
            return self.answer({"uri": "/videos/1", "upload": {"approach": "tus", "upload_link": base + "/vimeo/tus/" + name}})
        if path.startswith("/frame/v2/assets/") and path.endswith("/children"):
            asset = json.loads(data)
            name = urllib.parse.quote(asset["name"])
            parts = max(1, -(-int(asset["filesize"]) // FRAME_PART))
            frame_parts[asset["name"]] = [None] * parts
            urls = [base + "/frame/upload/%d/%s" % (i, name) for i in range(parts)]
            return self.answer({"id": "asset1", "name": asset["name"], "upload_urls": urls}, 201)
        if path == "/diss/upload":
            msg = email.parser.BytesParser(policy=email.policy.default).parsebytes(b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + data)
            for part in msg.iter_parts():
                if part.get_filename():
                    keep("upload-service", part.get_filename(), part.get_payload(decode=True))
            return self.answer({"status": "ok"})
        self.answer({"error": "not found"}, 404)

    def do_PATCH(self):
        if self.path.startswith("/vimeo/tus/"):
            data = self.body()
            keep("vimeo", urllib.parse.unquote(self.path[len("/vimeo/tus/"):]), data)
            return self.answer(None, 204, [("Tus-Resumable", "1.0.0"), ("Upload-Offset", str(len(data)))])
        self.answer({"error": "not found"}, 404)

    def do_PUT(self):
        path, _, query = self.path.partition("?")
        if path == "/upload/youtube/v3/videos" and "upload_id=" in query:
            vid = urllib.parse.parse_qs(query)["upload_id"][0]
            keep("youtube", vid, self.body())
            with open(os.path.join(root, "youtube", vid + ".json")) as f:
                video = json.load(f)
            return self.answer(dict(video, id=vid, kind="youtube#video"))
        if path.startswith("/frame/upload/"):
            index, _, name = path[len("/frame/upload/"):].partition("/")
            name = urllib.parse.unquote(name)
            parts = frame_parts[name]
            parts[int(index)] = self.body()
            if all(p is not None for p in parts):
                keep("frame", name, b"".join(parts))
            return self.answer(None, 200)
        self.answer({"error": "not found"}, 404)

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
