/*
 * Stand-in fix for Mono 6.8's SerialPort on a pseudo-terminal, loaded with LD_PRELOAD. A pty has
 * no modem lines and no parity: the modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC)
 * fail with ENOTTY, and the C library's tcsetattr refuses parity once the pty has dropped it
 * (EINVAL), so SerialPort.Open gives up, at once or when the port is opened again. Here, on a
 * pty only, those ioctls succeed (TIOCMGET reporting no lines) and tcsetattr leaves the parity
 * bits out; every other call goes to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int is_pty(int fd)
{
    struct stat st;
    /* Unix98 pty slaves have the character-device majors 136 to 143. */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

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
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");

    if ((termios_p->c_cflag & (PARENB | PARODD)) && is_pty(fd))
    {
        struct termios without_parity = *termios_p;
        without_parity.c_cflag &= ~(PARENB | PARODD);
        return real_tcsetattr(fd, actions, &without_parity);
    }
    return real_tcsetattr(fd, actions, termios_p);
}
