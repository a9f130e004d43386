#!/usr/bin/env python3
"""Stand-in for a serial barcode scanner: a small replacement of our own, written from its callers
(the drivers in WedgeShots/src/Scanner and the native stand-ins under stubs/). A scanner is a
device; this plain program plays one over a pty so the drivers can run.

Run:  python3 stubs/scanner/scanner_standin.py --maker MAKER --port COM3 --image picture.jpg
  MAKER is a SCANNER_CONFIG manufacturer value: diBar, "DENSO WAVE", Honeywell, "cubeQR,slimQR", OPTICON.
  It makes the symlink ./COM3 (in the current folder) to a pty, prints "ready ./COM3 -> /dev/pts/N",
  then answers the maker's commands (logged to stderr) and sends the JPEG from --image when asked for
  a picture. Each line typed on standard input is one scan, sent as the text then CR.
  EOF on standard input, SIGTERM or SIGINT removes the link and ends it.
"""
import argparse
import os
import pty
import select
import signal
import sys
import tty

SOH, EOT, ACK, NAK, CAN = 0x01, 0x04, 0x06, 0x15, 0x18


def log(msg):
    print(msg, file=sys.stderr, flush=True)


def write_all(fd, data):
    while data:
        n = os.write(fd, data)
        data = data[n:]


def crc16_xmodem(data):
    crc = 0
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else (crc << 1)
            crc &= 0xFFFF
    return crc


def wait_byte(fd, wanted, timeout=10.0):
    """Read from the master until one of the wanted bytes comes; None after timeout seconds."""
    while True:
        r, _, _ = select.select([fd], [], [], timeout)
        if not r:
            return None
        b = os.read(fd, 1)
        if b and b[0] in wanted:
            return b[0]


def xmodem_send(fd, data, pending=b''):
    # The receiver's first 'C' or NAK may have come in the same read as the command.
    start = next((b for b in pending if b in (ord('C'), NAK, CAN)), None) or wait_byte(fd, {ord('C'), NAK, CAN})
    if start is None or start == CAN:
        log("xmodem: no receiver")
        return
    use_crc = start == ord('C')
    log("xmodem: start (%s), %d bytes" % ("crc" if use_crc else "checksum", len(data)))
    for i, off in enumerate(range(0, len(data), 128)):
        blk = (i + 1) & 0xFF
        chunk = data[off:off + 128].ljust(128, b'\x1a')
        check = crc16_xmodem(chunk).to_bytes(2, 'big') if use_crc else bytes([sum(chunk) & 0xFF])
        packet = bytes([SOH, blk, 255 - blk]) + chunk + check
        for _ in range(10):
            write_all(fd, packet)
            reply = wait_byte(fd, {ACK, NAK, CAN})
            if reply == ACK:
                break
            if reply == CAN:
                log("xmodem: cancelled by receiver")
                return
        else:
            log("xmodem: block %d not acknowledged, giving up" % (i + 1))
            return
    for _ in range(10):
        write_all(fd, bytes([EOT]))
        if wait_byte(fd, {ACK, NAK}) == ACK:
            log("xmodem: done")
            return
    log("xmodem: EOT not acknowledged")


class Scanner:
    def __init__(self, maker, master, image_path):
        self.maker = maker
        self.master = master
        self.image_path = image_path
        self.buf = b''

    def jpeg(self):
        with open(self.image_path, 'rb') as f:
            return f.read()

    def received(self, data):
        self.buf += data
        handler = {'diBar': self.dibar, 'DENSO WAVE': self.denso, 'OPTICON': self.opticon}.get(
            self.maker, self.honeywell)
        handler()

    def dibar(self):
        while len(self.buf) >= 7:
            if self.buf[0] != 0x05:
                log("diBar: skipping byte 0x%02X" % self.buf[0])
                self.buf = self.buf[1:]
                continue
            frame, self.buf = self.buf[:7], self.buf[7:]
            op, code, data = frame[2], frame[3], frame[4]
            valid = (sum(frame[:5]) + (frame[5] << 8 | frame[6])) & 0xFFFF == 0
            log("diBar: frame %s %s" % (frame.hex(' '), "ok" if valid else "bad checksum"))
            if not valid:
                write_all(self.master, b'\x10\x0eNAK')
            elif op == 0x0A and code == 0x05 and data in (0x0C, 0x0D):
                img = self.jpeg()
                header = bytes([0x0A, 0x05, data, 0, 0, 0, 0, 0]) + len(img).to_bytes(4, 'little')
                write_all(self.master, header + img)
                log("diBar: sent image, %d bytes" % len(img))
            else:
                write_all(self.master, b'\x10\x0eACK')

    def denso(self):
        while b'\r' in self.buf:
            line, self.buf = self.buf.split(b'\r', 1)
            cmd = line.decode('ascii', 'replace')
            log("DENSO: command %r" % cmd)
            if cmd.startswith("IMAGEOUT"):
                pending, self.buf = self.buf, b''
                xmodem_send(self.master, self.jpeg(), pending)

    def honeywell(self):
        while True:
            start = self.buf.find(b'\x16M\r')
            if start < 0:
                return
            end = self.buf.find(b'!', start + 3)
            if end < 0:
                self.buf = self.buf[start:]
                return
            cmd, self.buf = self.buf[start + 3:end], self.buf[end + 1:]
            log("Honeywell: command %r" % cmd.decode('ascii', 'replace'))
            reply = cmd + b'\x06!'
            if cmd.startswith(b'IMGSHP'):
                img = self.jpeg()
                reply = img + reply
                log("Honeywell: sent image, %d bytes" % len(img))
            write_all(self.master, reply)

    def opticon(self):
        while True:
            start = self.buf.find(b'\x1b')
            if start < 0:
                self.buf = b''
                return
            end = self.buf.find(b'\r', start + 1)
            if end < 0:
                self.buf = self.buf[start:]
                return
            cmd, self.buf = self.buf[start + 1:end], self.buf[end + 1:]
            log("OPTICON: command %r" % cmd.decode('ascii', 'replace'))
            if cmd == b'IMG':
                img = self.jpeg()
                write_all(self.master, len(img).to_bytes(4, 'little') + img)
                log("OPTICON: sent image, %d bytes" % len(img))


def main():
    ap = argparse.ArgumentParser(description="Serial scanner stand-in over a pty")
    ap.add_argument('--maker', required=True,
                    choices=['diBar', 'DENSO WAVE', 'Honeywell', 'cubeQR,slimQR', 'OPTICON'])
    ap.add_argument('--port', default='COM3')
    ap.add_argument('--image', required=True)
    args = ap.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    slave_path = os.ttyname(slave)
    link = os.path.join(os.getcwd(), args.port)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(slave_path, link)

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    scanner = Scanner(args.maker, master, args.image)
    stdin = sys.stdin.fileno()
    pending = b''
    try:
        print("ready ./%s -> %s" % (args.port, slave_path), flush=True)
        while True:
            r, _, _ = select.select([stdin, master], [], [])
            if master in r:
                scanner.received(os.read(master, 65536))
            if stdin in r:
                data = os.read(stdin, 4096)
                if not data:
                    break
                pending += data
                while b'\n' in pending:
                    line, pending = pending.split(b'\n', 1)
                    text = line.rstrip(b'\r')
                    log("scan: %r" % text.decode('utf-8', 'replace'))
                    write_all(master, text + b'\r')
    finally:
        if os.path.islink(link):
            os.remove(link)
        log("link removed, exiting")


if __name__ == '__main__':
    main()
