/* Stands in for a real serial port's modem-control lines when the port is a pty (the scale stand-in).
 * Mono's SerialPort.Open sets DTR/RTS with ioctl(TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC), which a pty refuses
 * (ENOTTY/EINVAL); loaded with LD_PRELOAD, this makes those calls succeed with no lines set. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
