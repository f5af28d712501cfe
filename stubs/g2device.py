#!/usr/bin/env python3
"""Stand-in for the G2 gadget's web server, as G2Tools talks to it through curl.

Listens on G2_ADDRESS port 80 and keeps its files in G2_DEVICE_DIR: the WiFi name and password it was
sent (wifiname, pwd), its mode (mode) and every uploaded file under its own name.
"""
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

DEVICE_DIR = os.environ['G2_DEVICE_DIR']


def save(name, data):
    with open(os.path.join(DEVICE_DIR, name), 'wb') as f:
        f.write(data)


class G2Device(BaseHTTPRequestHandler):
    def reply(self, status, text):
        body = text.encode()
        self.send_response(status)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != '/wificonnectjson':
            return self.reply(404, 'Not found: ' + url.path)
        query = parse_qs(url.query, keep_blank_values=True)
        wifiname, pwd = query.get('wifiname', [''])[0], query.get('pwd', [''])[0]
        save('wifiname', wifiname.encode())
        save('pwd', pwd.encode())
        self.reply(200, 'Connecting to WiFi: ' + wifiname)

    def do_POST(self):
        url = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        if url.path == '/command/cmd_setwifimode':
            save('mode', url.query.encode())
            self.reply(200, 'setwifimode command: ' + url.query)
        elif url.path.startswith('/upload/') and len(url.path) > len('/upload/'):
            name = os.path.basename(unquote(url.path[len('/upload/'):]))
            save(name, body)
            self.reply(200, 'File uploaded successfully: %s, %d bytes' % (name, len(body)))
        elif url.path == '/command/cmd_restart':
            mode_file = os.path.join(DEVICE_DIR, 'mode')
            mode = open(mode_file).read() if os.path.exists(mode_file) else ''
            if mode:
                os.remove(mode_file)
            self.reply(200, 'restart command: mode %s cleared, restarting' % (mode or 'none'))
        else:
            self.reply(404, 'Not found: ' + url.path)


if __name__ == '__main__':
    ThreadingHTTPServer((os.environ['G2_ADDRESS'], 80), G2Device).serve_forever()
