/*
 * Stand-in for a serial printer's modem lines (not part of the suite): a preloaded library (LD_PRELOAD) for Mono.
 * Here a pseudo-terminal made by socat stands in for the serial receipt printer; a pty has no modem lines, so the
 * modem-line ioctls (TIOCMBIS, TIOCMBIC, TIOCMSET, TIOCMGET) that Mono's SerialPort.Open sends fail with ENOTTY.
 * Where the device answers ENOTTY to one of these, this library lets it succeed (TIOCMGET reads no line set),
 * so the port opens and what is written reaches socat's output file. Every other call goes to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET))
    {
        if (request == TIOCMGET && arg) *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
