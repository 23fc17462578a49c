/* Stand-in for the modem lines (DTR, RTS) of a real serial port, for the pty of the RS-232 bridge
   (stubs/start-panel.sh). A pty has no modem lines: Linux 5.13 and later answer their ioctls with
   ENOTTY, and Mono's SerialPort.Open then throws. Preloaded into the program
   (LD_PRELOAD=stubs/serial/bin/libptyshim.so), this makes those ioctls succeed with no line set.
   Build: gcc -shared -fPIC -o stubs/serial/bin/libptyshim.so stubs/serial/ptyshim.c -ldl */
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
    if (r == -1 && (errno == ENOTTY || errno == EINVAL)
        && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
