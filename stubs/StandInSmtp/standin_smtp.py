#!/usr/bin/env python3
"""Stand-in SMTP server for trying and testing APManager's mail notification (MailSender).

Usage: python3 stubs/StandInSmtp/standin_smtp.py PORT FOLDER [ADDRESS]
Listens on ADDRESS (default 127.0.0.1) port PORT and writes each accepted message, as received
(headers and body, dot-unstuffed), to FOLDER/<n>.eml, numbered on from the .eml files already there, with
the envelope first as "X-StandIn-From:" and "X-StandIn-To:" lines. AUTH PLAIN and AUTH LOGIN
accept any user and password (the user is written as "X-StandIn-User:"); no STARTTLS.
Stops on Ctrl+C or kill. Python standard library only.
"""
import base64
import itertools
import os
import socketserver
import sys
import threading

counter = None
lock = threading.Lock()


class Handler(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + "\r\n").encode())

    def readline(self):
        line = self.rfile.readline()
        if not line:
            raise ConnectionError
        return line.decode("utf-8", "replace").rstrip("\r\n")

    def handle(self):
        mail_from, rcpt, user = "", [], ""
        self.reply("220 standin-smtp ready")
        try:
            while True:
                line = self.readline()
                cmd = line[:4].upper()
                if cmd in ("EHLO", "HELO"):
                    self.reply("250-standin-smtp\r\n250 AUTH PLAIN LOGIN" if cmd == "EHLO" else "250 standin-smtp")
                elif line.upper().startswith("AUTH PLAIN"):
                    arg = line[10:].strip()
                    if not arg:
                        self.reply("334 ")
                        arg = self.readline()
                    user = base64.b64decode(arg).split(b"\0")[1].decode()
                    self.reply("235 ok")
                elif line.upper().startswith("AUTH LOGIN"):
                    arg = line[10:].strip()
                    if not arg:
                        self.reply("334 VXNlcm5hbWU6")
                        arg = self.readline()
                    user = base64.b64decode(arg).decode()
                    self.reply("334 UGFzc3dvcmQ6")
                    self.readline()
                    self.reply("235 ok")
                elif cmd == "MAIL":
                    mail_from, rcpt = line.split(":", 1)[1].strip(), []
                    self.reply("250 ok")
                elif cmd == "RCPT":
                    rcpt.append(line.split(":", 1)[1].strip())
                    self.reply("250 ok")
                elif cmd == "DATA":
                    self.reply("354 end with .")
                    lines = []
                    while True:
                        raw = self.rfile.readline()
                        if not raw or raw.rstrip(b"\r\n") == b".":
                            break
                        lines.append(raw[1:] if raw.startswith(b".") else raw)
                    head = "X-StandIn-From: %s\r\nX-StandIn-To: %s\r\n" % (mail_from, ", ".join(rcpt))
                    if user:
                        head += "X-StandIn-User: %s\r\n" % user
                    with lock:
                        path = os.path.join(folder, "%d.eml" % next(counter))
                        with open(path, "wb") as f:
                            f.write(head.encode() + b"".join(lines))
                    print("received", path, flush=True)
                    self.reply("250 ok")
                elif cmd == "QUIT":
                    self.reply("221 bye")
                    return
                elif cmd in ("RSET", "NOOP"):
                    self.reply("250 ok")
                else:
                    self.reply("502 not implemented")
        except (ConnectionError, OSError):
            pass


if __name__ == "__main__":
    if len(sys.argv) < 3:
        sys.exit(__doc__)
    port, folder = int(sys.argv[1]), sys.argv[2]
    address = sys.argv[3] if len(sys.argv) > 3 else "127.0.0.1"
    os.makedirs(folder, exist_ok=True)
    counter = itertools.count(len([n for n in os.listdir(folder) if n.endswith(".eml")]) + 1)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer((address, port), Handler)
    server.daemon_threads = True
    print("standin-smtp on %s:%d writing to %s" % (address, port, folder), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
