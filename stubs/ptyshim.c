/* Stand-in support for the virtual serial line: loaded with LD_PRELOAD into the program (mono),
 * it makes the modem-control ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) that Mono's
 * SerialPort.Open sends succeed on a pseudo-terminal, which refuses them ("Inappropriate ioctl
 * for device"). Every other call, and these four on a real serial port, pass through unchanged.
 * Built at run time: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
