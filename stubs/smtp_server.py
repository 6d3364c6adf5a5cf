#!/usr/bin/python3
"""Stand-in for the SMTP server of a mail account, for FlashHand's tests and tries.

Listens on 127.0.0.1 at PORT, takes AUTH LOGIN after HELO (as many servers do; SmtpMailer
greets with HELO) without TLS, for the one account USER / PASSWORD only, and stores each
message it accepts in FOLDER, its envelope first. A client silent for 10 seconds is let go.
Runs on Debian's python3-aiosmtpd:

    /usr/bin/python3 stubs/smtp_server.py PORT FOLDER USER PASSWORD
"""
import asyncio
import itertools
import os
import sys

from aiosmtpd.smtp import SMTP, AuthResult, LoginPassword, syntax

port, folder, user, password = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
numbers = itertools.count(1)


class HeloSMTP(SMTP):
    @syntax('HELO hostname')
    async def smtp_HELO(self, hostname):
        await super().smtp_HELO(hostname)
        self.session.extended_smtp = True

    # a path closes with '>' (RFC 5321), as strict servers insist
    @syntax('MAIL FROM: <address>')
    async def smtp_MAIL(self, arg):
        if arg and '<' in arg and '>' not in arg:
            return await self.push('501 5.1.7 Bad address syntax')
        await super().smtp_MAIL(arg)

    @syntax('RCPT TO: <address>')
    async def smtp_RCPT(self, arg):
        if arg and '<' in arg and '>' not in arg:
            return await self.push('501 5.1.3 Bad address syntax')
        await super().smtp_RCPT(arg)


def authenticator(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=isinstance(auth_data, LoginPassword)
                      and auth_data.login == user.encode()
                      and auth_data.password == password.encode(), handled=False)


class Store:
    async def handle_DATA(self, server, session, envelope):
        name = os.path.join(folder, '%d-%d.eml' % (os.getpid(), next(numbers)))
        with open(name, 'wb') as message:
            message.write(('X-Mail-From: %s\r\nX-Rcpt-To: %s\r\n' % (
                envelope.mail_from, ', '.join(envelope.rcpt_tos))).encode())
            message.write(envelope.original_content)
        return '250 Message accepted'


async def main():
    server = await asyncio.get_running_loop().create_server(
        lambda: HeloSMTP(Store(), authenticator=authenticator,
                         auth_require_tls=False, auth_required=True, timeout=10),
        '127.0.0.1', port)
    await server.serve_forever()


asyncio.run(main())
