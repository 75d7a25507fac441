#!/usr/bin/env python3
# Stand-in for DNSever's DDNS service, not the real one: a small HTTP proxy on
# 127.0.0.1 that answers the requests LoginAuth makes to dnsever.com and
# dyna.dnsever.com, for the accounts in accounts.json beside it. The program
# reaches it through the http_proxy setting. Usage: dnsever.py [PORT] (8053;
# 0 takes a free port). It prints the port it listens on.
# The login and the update are answered only over HTTPS: a CONNECT to
# dyna.dnsever.com:443 is served with dnsever.crt, a certificate made for the
# stand-in, which the user trusts as the README says.
import base64, json, os, re, ssl, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit
from xml.sax.saxutils import quoteattr

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, 'accounts.json'), encoding='utf-8') as f:
    ACCOUNTS = json.load(f)
TLS = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
TLS.load_cert_chain(os.path.join(HERE, 'dnsever.crt'), os.path.join(HERE, 'dnsever.key'))

MESSAGES = {'101': 'no user id', '102': 'no auth code', '103': 'login failed', '201': 'no host parameter',
            '202': 'no ddns host', '304': 'not your host', '700': 'ok', '702': 'update failed',
            '720': 'updated', '721': 'already updated'}


def element(name, attrs, children=''):
    return '<%s>%s</%s>' % (' '.join([name] + ['%s=%s' % (k, quoteattr(str(v))) for k, v in attrs]), children, name)


def login(header):
    user, _, code = base64.b64decode(header[6:]).decode('utf-8').partition(':') if header.startswith('Basic ') else ('', '', '')
    if not user:
        return '101', None
    if not code:
        return '102', None
    account = next((a for a in ACCOUNTS if a['id'] == user and a['auth'] == code), None)
    return ('103', None) if account is None else ('700', account)


def gethost(account, code):
    if account is not None and not account['hosts']:
        code = '202'
    hosts = ''.join(element('host', [('name', h['name']), ('status', h['status']), ('ip', h['ip'])])
                    for h in account['hosts']) if code == '700' else ''
    count = len(account['hosts']) if code == '700' else 0
    return element('result', [('type', 'gethost'), ('code', code), ('numOfHosts', count),
                              ('msg', MESSAGES[code]), ('lang', 'ko')], hosts)


def update(account, code, query, caller):
    results = []
    if code == '700':
        for name, _, ip in (unquote(p).partition('=') for p in query.split('&') if p):
            name = re.sub(r'^host\[(.*)\]$', r'\1', name)
            host = next((h for h in account['hosts'] if h['name'] == name), None)
            if host is None:
                results.append((name, '304'))
            else:
                results.append((name, '721' if host['ip'] == (ip or caller) else '720'))
                host['ip'] = ip or caller
        codes = [c for _, c in results]
        code = '201' if not codes else '702' if '304' in codes else '721' if set(codes) == {'721'} else '720'
    hosts = ''.join(element('host', [('name', n), ('code', c), ('msg', MESSAGES[c])]) for n, c in results)
    failures = sum(c == '304' for _, c in results)
    return element('result', [('type', 'update'), ('code', code), ('numOfSuccess', len(results) - failures),
                              ('numOfFailure', failures), ('msg', MESSAGES[code])], hosts)


class Proxy(BaseHTTPRequestHandler):
    tunnel = False

    def do_CONNECT(self):
        self.send_response(200, 'Connection established')
        self.end_headers()
        self.connection = TLS.wrap_socket(self.connection, server_side=True)
        self.rfile, self.wfile = self.connection.makefile('rb'), self.connection.makefile('wb')
        self.tunnel, self.close_connection = True, False

    def do_GET(self):
        url = urlsplit('https://' + self.headers.get('Host', '') + self.path if self.tunnel else self.path)
        caller = self.client_address[0]
        code, account = login(self.headers.get('Authorization', ''))
        if url.hostname == 'dnsever.com':
            self.answer(200, 'text/html', '<html><body>DNSever</body></html>')
        elif url.hostname == 'dyna.dnsever.com' and url.path == '/getip.php':
            self.answer(200, 'text/plain', caller)
        elif url.scheme != 'https' and url.path in ('/gethost.php', '/update.php'):
            self.answer(403, 'text/plain', 'https only')
        elif url.hostname == 'dyna.dnsever.com' and url.path == '/gethost.php':
            self.answer(200, 'text/xml', element('dnsever', [], gethost(account, code)))
        elif url.hostname == 'dyna.dnsever.com' and url.path == '/update.php':
            self.answer(200, 'text/xml', element('dnsever', [], update(account, code, url.query, caller)))
        else:
            self.answer(502, 'text/plain', 'bad gateway')

    def answer(self, status, kind, body):
        data = body.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', kind + '; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8053), Proxy)
    print(server.server_address[1], flush=True)
    server.serve_forever()
