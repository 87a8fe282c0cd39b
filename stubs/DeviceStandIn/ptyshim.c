/*
 * Stand-in for the modem-control lines (DTR/RTS/CTS...) of a serial adapter, for the socat pty pair
 * that stands in for the serial cable to the device. A Linux pty has no modem lines: the kernel answers
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY, and Mono's SerialPort.Open then fails
 * ("Inappropriate ioctl for device"). Preloaded (LD_PRELOAD=.../ptyshim.so), this library answers those
 * four requests on a pty as a cable with the lines set would: TIOCMGET reports DTR, RTS, CTS, DSR and CD,
 * the set requests succeed. Every other ioctl, and every ioctl on a real serial port, goes to the C library.
 * Build: gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return r;
}
