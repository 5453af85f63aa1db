/*
 * Stand-in fix for Mono 6.8's SerialPort on a pseudo-terminal, loaded with LD_PRELOAD: on a pty
 * the modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) fail with ENOTTY, and
 * SerialPort.Open gives up. Here exactly those calls succeed on a pty, TIOCMGET reporting no
 * lines; every other call goes to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        struct stat st;
        /* Unix98 pty slaves have the character-device majors 136 to 143. */
        if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        {
            if (request == TIOCMGET)
                *(int *)arg = 0;
            return 0;
        }
    }
    return result;
}
