#!/usr/bin/env python3
"""Stand-in for the damper/flow controller: a plain Modbus RTU slave on a serial line (here the
far end of a socat pty pair). It holds the input and holding registers of registers.json, numbered
as the program names them (wire address + 1), and answers function codes 3, 4, 6 and 16 with
CRC-16. An address it does not hold gets exception 2; another slave ID, an unknown function
code or a bad CRC gets no answer.
Writes change the table, so a later read returns the written value, and are printed. SIGHUP reads
the table file again, to try the program on other register values.

Usage: device.py SERIAL_DEVICE REGISTERS_JSON [SLAVE_ID]
"""
import json
import os
import select
import signal
import sys
import termios
import tty


def crc16(data):
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(body):
    crc = crc16(body)
    return bytes(body) + bytes([crc & 0xFF, crc >> 8])


def request_length(buf):
    """Length of the request frame at the start of buf: None while it is incomplete, 0 for a
    function code it does not know (the frame is dropped)."""
    if len(buf) < 2:
        return None
    if buf[1] in (3, 4, 6):
        return 8
    if buf[1] == 16:
        return 9 + buf[6] if len(buf) >= 7 else None
    return 0


def answer(table, request):
    """The reply frame body to one request with a good CRC, as a list of bytes."""
    slave, function = request[0], request[1]
    exception = lambda code: [slave, function | 0x80, code]
    start = (request[2] << 8 | request[3]) + 1
    registers = table["input" if function == 4 else "holding"]
    if function in (3, 4):
        count = request[4] << 8 | request[5]
        numbers = [str(start + i) for i in range(count)]
        if not all(n in registers for n in numbers):
            return exception(2)
        body = [slave, function, 2 * count]
        for n in numbers:
            body += [registers[n] >> 8 & 0xFF, registers[n] & 0xFF]
        return body
    values = [request[4] << 8 | request[5]] if function == 6 else \
        [request[7 + 2 * i] << 8 | request[8 + 2 * i] for i in range(request[4] << 8 | request[5])]
    numbers = [str(start + i) for i in range(len(values))]
    if not all(n in registers for n in numbers):
        return exception(2)
    for n, v in zip(numbers, values):
        registers[n] = v
        print("write holding %s = %d" % (n, v), flush=True)
    return list(request[:6])


def load(table_file):
    with open(table_file) as f:
        return {kind: {n: v & 0xFFFF for n, v in regs.items()} for kind, regs in json.load(f).items()}


def main():
    path, table_file = sys.argv[1], sys.argv[2]
    slave_id = int(sys.argv[3]) if len(sys.argv) > 3 else 1
    table = load(table_file)
    reload = []
    signal.signal(signal.SIGHUP, lambda *_: reload.append(True))
    fd = os.open(path, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    termios.tcflush(fd, termios.TCIOFLUSH)
    print("device stand-in: slave %d on %s" % (slave_id, path), flush=True)
    buf = b""
    while True:
        if reload:
            reload.clear()
            table = load(table_file)
            print("device stand-in: table read again", flush=True)
        # A pause longer than an RTU frame gap ends a partial frame.
        if not select.select([fd], [], [], 0.05)[0]:
            buf = b""
            continue
        buf += os.read(fd, 512)
        while (length := request_length(buf)) is not None and len(buf) >= length:
            request, buf = buf[:length], buf[length:]
            if length == 0 or crc16(request[:-2]) != (request[-1] << 8 | request[-2]):
                buf = b""
                break
            if request[0] == slave_id:
                os.write(fd, frame(answer(table, request)))


if __name__ == "__main__":
    main()
