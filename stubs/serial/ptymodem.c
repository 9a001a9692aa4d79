/*
 * Stand-in for the modem lines (DTR, RTS, CTS, DSR, CD) of a serial port, loaded with LD_PRELOAD
 * into the program. The module stand-in is reached through a pseudo-terminal, and Linux
 * pseudo-terminals have no modem lines: the ioctls that read and set them fail with ENOTTY, so
 * Mono's SerialPort.Open throws. On a terminal that has none, those ioctls succeed here, with
 * every line low; every other call goes on to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (next_ioctl == NULL)
        next_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = next_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
