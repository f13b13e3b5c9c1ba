# Stand-in for the report mail server (smtp.gmail.com): a plain SMTP server on 127.0.0.1 that writes each message it receives as an .eml file.
"""Usage: python3 smtp_server.py PORT MAIL_FOLDER

Takes EHLO/HELO, MAIL FROM, RCPT TO, DATA and QUIT, offers no AUTH and no TLS,
and keeps running until it is stopped. Standard library only.
"""
import os
import socketserver
import sys
import time


class SmtpHandler(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + '\r\n').encode('ascii'))
        self.wfile.flush()

    def handle(self):
        sender, recipients = None, []
        self.reply('220 127.0.0.1 SMTP stand-in ready')
        while True:
            raw = self.rfile.readline()
            if not raw:
                return
            line = raw.decode('utf-8', 'replace').rstrip('\r\n')
            verb = line[:4].upper()
            if verb in ('EHLO', 'HELO'):
                self.reply('250 127.0.0.1')
            elif line.upper().startswith('MAIL FROM:'):
                sender, recipients = line[10:].strip(), []
                self.reply('250 OK')
            elif line.upper().startswith('RCPT TO:'):
                if sender is None:
                    self.reply('503 MAIL FROM first')
                    continue
                recipients.append(line[8:].strip())
                self.reply('250 OK')
            elif verb == 'DATA':
                if not recipients:
                    self.reply('503 RCPT TO first')
                    continue
                self.reply('354 End data with <CR><LF>.<CR><LF>')
                data = []
                while True:
                    raw = self.rfile.readline()
                    if not raw or raw in (b'.\r\n', b'.\n'):
                        break
                    # A leading dot was doubled by the client (RFC 5321 4.5.2).
                    data.append(raw[1:] if raw.startswith(b'..') else raw)
                self.save(sender, recipients, b''.join(data))
                sender, recipients = None, []
                self.reply('250 OK message saved')
            elif verb == 'QUIT':
                self.reply('221 Bye')
                return
            else:
                self.reply('502 Command not implemented')

    def save(self, sender, recipients, message):
        folder = self.server.mail_folder
        name = '%s-%d.eml' % (time.strftime('%Y%m%d-%H%M%S'), len(os.listdir(folder)) + 1)
        envelope = 'X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n' % (sender, ', '.join(recipients))
        with open(os.path.join(folder, name), 'wb') as f:
            f.write(envelope.encode('utf-8') + message)


class SmtpServer(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    port, folder = int(sys.argv[1]), sys.argv[2]
    os.makedirs(folder, exist_ok=True)
    with SmtpServer(('127.0.0.1', port), SmtpHandler) as server:
        server.mail_folder = folder
        server.serve_forever()


if __name__ == '__main__':
    main()
