#!/usr/bin/env python3
# Stands in for the weighing indicator on a scale's serial line: sends, in continuous mode, frames of the model
# that 通讯设置 calls "上海耀华XK3190系列1" (STX, sign '+'/'-', 6 weight digits, decimal places 0-3,
# XOR check as 2 hex characters, ETX), 10 frames a second, with the weight read from a file the tester edits.
# Usage: yibiao.py PTY WEIGHTFILE   (WEIGHTFILE holds e.g. 25680, -120 or 12.34)
import os
import sys
import termios
import time


def zhen(text):
    """One frame for the weight written as text, e.g. '-12.34'."""
    fu = '-' if text.startswith('-') else '+'
    text = text.lstrip('+-')
    zheng, _, xiao = text.partition('.')
    shu = int(zheng + xiao)  # ValueError for anything but digits
    if len(xiao) > 3 or shu > 999999:
        raise ValueError(text)
    body = (fu + '%06d' % shu + str(len(xiao))).encode('ascii')
    jiaoyan = 0
    for b in body:
        jiaoyan ^= b
    return b'\x02' + body + ('%02X' % jiaoyan).encode('ascii') + b'\x03'


def main():
    duankou, wenjian = sys.argv[1], sys.argv[2]
    fd = os.open(duankou, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
    while True:
        try:
            with open(wenjian) as f:
                frame = zhen(f.read().strip() or '0')
        except (OSError, ValueError):
            frame = None  # the indicator shows nothing it can't weigh
        if frame:
            termios.tcflush(fd, termios.TCOFLUSH)  # frames nobody read yet are dropped, as on a real line
            try:
                os.write(fd, frame)
            except BlockingIOError:
                pass
        time.sleep(0.1)


if __name__ == '__main__':
    main()
