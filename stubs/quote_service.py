#!/usr/bin/env python3
"""Stand-in for the quote web service that FormMain's URL names, which can't be reached here.

Answers GET /finance/v2/reference?securities=A,B&fields=F1,F2 on loopback with
{"data": {symbol: {field: value}}}, holding only the asked fields it knows, and {} for an
unknown symbol. Basic credentials are checked against --user and --password. The securities
are read from the --data JSON file at every request, so prices can be changed while it runs.
"""
import argparse
import base64
import json
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse


def make_handler(args):
    expected = 'Basic ' + base64.b64encode(('%s:%s' % (args.user, args.password)).encode()).decode()

    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            url = urlparse(self.path)
            if url.path != '/finance/v2/reference':
                return self.answer(404, {'error': 'not found'})
            if self.headers.get('Authorization') != expected:
                return self.answer(401, {'error': 'unauthorized'}, {'WWW-Authenticate': 'Basic realm="quotes"'})
            query = parse_qs(url.query)
            symbols = query.get('securities', [''])[0].split(',')
            fields = query.get('fields', [''])[0].split(',')
            with open(args.data, encoding='utf-8') as f:
                securities = json.load(f)
            data = {}
            for symbol in symbols:
                known = securities.get(symbol, {})
                data[symbol] = {field: known[field] for field in fields if field in known}
            self.answer(200, {'data': data})

        def answer(self, status, body, headers={}):
            text = json.dumps(body).encode()
            self.send_response(status)
            self.send_header('Content-Type', 'application/json')
            self.send_header('Content-Length', str(len(text)))
            for name, value in headers.items():
                self.send_header(name, value)
            self.end_headers()
            self.wfile.write(text)

        def log_message(self, format, *values):
            pass

    return Handler


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, default=8765)
    parser.add_argument('--user', required=True)
    parser.add_argument('--password', required=True)
    parser.add_argument('--data', required=True)
    args = parser.parse_args()
    ThreadingHTTPServer(('127.0.0.1', args.port), make_handler(args)).serve_forever()


if __name__ == '__main__':
    main()
