/* Stand-in for a real serial port's modem lines (LD_PRELOAD library).
 * Mono's SerialPort.Open sets DTR and RTS with TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, which
 * Linux refuses on a pseudo-terminal (ENOTTY). This lets exactly those succeed on a pty, so the
 * program can open one end of a socat pty pair; every other call passes through unchanged.
 * Build: gcc -shared -fPIC -o modem_shim.so modem_shim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, err;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    err = errno;
    if (rc == -1 && err == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) &&
        ttyname(fd) && strncmp(ttyname(fd), "/dev/pts/", 9) == 0) {
        if (request == TIOCMGET)
            *(int *)arg = 0; /* no modem lines raised */
        return 0;
    }
    errno = err;
    return rc;
}
