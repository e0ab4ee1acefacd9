#!/usr/bin/env python3
"""Stand-in for a CDMR device on its serial line (a pseudo-terminal); not the device itself.

Usage: cdmr_device.py [CDMR-51|CDMR-51-H|CDMR-61|CDMR-62]   (CDMR-62 when none is given)
Prints the path of the pseudo-terminal's slave side on its first line, keeps that side open,
and answers the telegrams that src/CDMR.cs sends, computed from its own state: the type, a
serial number, a clock, the three parameter tables (upper limit '+', current '=', lower limit
'-'), a password (bytes 13-15 of row 9) and an event log, newest first.
"""
import datetime, os, select, sys, time, tty

TYPE = sys.argv[1] if len(sys.argv) > 1 else 'CDMR-62'
SERIAL = '150042'
EVENTS = {'on': 'Eingeschaltet', 'clock': 'Uhr gestellt', 'param': 'Param. gesetzt'}

clock_base, clock_t0 = datetime.datetime(2020, 1, 1), time.monotonic()


def now():
    return clock_base + datetime.timedelta(seconds=time.monotonic() - clock_t0)


# Rows 0-14 of the current table, columns 0-7, with the codes that Form1.insertParameter reads.
current = []
for row in range(15):
    if row in (0, 1, 2, 3, 10, 13):        # relays: flags, thresholds star and delta, times
        values = [0, 1 + row % 5, 1100 + 10 * row, 1000 + 10 * row, 1200 + 10 * row, 1050 + 10 * row, 50, 100]
    elif row in (4, 5, 6, 7):              # signals
        values = [0, 2, 250 + row, 200 + row, 0, 0, 25, 50]
    elif row == 8:                         # acknowledgement, phases code, times
        values = [0, 4, 2, 1 if TYPE == 'CDMR-51' else 4, 0, 0, 30, 50]
    elif row == 9:                         # lock code, flags, active time, three options, password 4 7 11
        values = [15, 3, 10, 1, 0, 1, 4, (7 << 8) + 11]
    elif row == 11:                        # flags, inverted contacts, star/delta, V2, lock, message, delay
        values = [0, 5, 0, 1, 5, 3, 1, 20]
    elif row == 14:
        values = [0, 6, 30, 20, 0, 0, 50, 100]
    else:
        values = [0] * 8
    current.append(values)
tables = {ord('+'): [[2000] * 8 for _ in range(15)], ord('='): current, ord('-'): [[0] * 8 for _ in range(15)]}
events = []        # (time, text), newest first
selected = 0       # event-log entry shown on display lines 227-224


def record(what):
    if what == 'param' and events and events[0][1] == EVENTS['param'] and (now() - events[0][0]).total_seconds() < 5:
        return     # one entry for the rows of one transmission
    events.insert(0, (now(), EVENTS[what]))


def checked(data):
    """Data followed by its check bytes: the sum of the even bytes plus the carry of the odd sum,
    then the sum of the odd bytes, as the program's telegrams have them."""
    odd = sum(data[1::2])
    return bytes(data) + bytes([(sum(data[0::2]) + (odd >> 8)) & 255, odd & 255])


def display_line(group):
    t = now()
    lines = {247: 'Typ:  %-9s' % TYPE, 246: 'Serien-Nr:' + SERIAL, 245: t.strftime('Datum: %d.%m.%y'),
             244: t.strftime('Zeit:  %H:%M:%S'), 243: 'Firmware V2.0'}
    if selected < len(events):
        when, text = events[selected]
        lines.update({227: 'Nr. %03d ' % (selected + 1) + when.strftime('%d.%m.%y'), 226: text,
                      224: when.strftime('Zeit: %H:%M:%S')})
    else:
        lines.update({227: 'Nr. %03d' % (selected + 1), 226: 'kein Ereignis'})
    width = 20 if group == 224 and TYPE == 'CDMR-62' else 16
    return lines.get(group, '').ljust(width)[:width].encode('ascii')


def answer(telegram):
    global clock_base, clock_t0, selected
    kind, group = telegram[1], telegram[2]
    if kind == 82:                                   # read
        if group <= 14 and telegram[3] in tables:
            row = tables[telegram[3]][group]
            return checked([b for v in row for b in (v >> 8, v & 255)])
        if 224 <= group <= 247 and not (TYPE == 'CDMR-51' and group < 232):
            return checked(display_line(group))
        return b''
    if group <= 14:                                  # write: bytes 6-19 are columns 1-7
        row = current[group]
        for column in range(1, 8):
            if not (group == 9 and column >= 6 and TYPE != 'CDMR-62'):
                row[column] = (telegram[4 + 2 * column] << 8) + telegram[5 + 2 * column]
        record('param')
    elif group == 15 and telegram[7] == 255:         # clock: century, year, month, day, hour, minute, second
        c, y, mo, d, h, mi, s = telegram[8:15]
        clock_base, clock_t0 = datetime.datetime(c * 100 + y, mo, d, h, mi, s), time.monotonic()
        record('clock')
    elif group == 15:                                # select an event-log entry
        selected = telegram[7]
    return b''


def main():
    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    print(os.ttyname(slave), flush=True)
    record('on')
    buffer = b''
    while True:
        select.select([master], [], [])
        try:
            buffer += os.read(master, 4096)
        except (BlockingIOError, OSError):
            time.sleep(0.01)
            continue
        while len(buffer) >= 2:
            if buffer[0] != 27 or buffer[1] not in (82, 87):
                buffer = buffer[1:]
                continue
            length = 6 if buffer[1] == 82 else 22
            if len(buffer) < length:
                break
            reply = answer(buffer[:length])
            buffer = buffer[length:]
            if reply:
                try:
                    os.write(master, reply)
                except BlockingIOError:
                    pass


if __name__ == '__main__':
    main()
