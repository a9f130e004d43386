/*
 * ptyshim: an LD_PRELOAD library of our own, for running the program against the scanner stand-in
 * (stubs/scanner/scanner_standin.py), which plays the scanner over a pty.
 * Mono's SerialPort.Open sets DTR/RTS with the modem-line ioctls, which a pty refuses
 * ("Inappropriate ioctl for device"). On a pty, this answers TIOCMGET, TIOCMSET, TIOCMBIS and
 * TIOCMBIC as a modem would (all lines up); every other ioctl, and those on other files, go to the
 * real ioctl.
 * Build: make -C stubs (gives stubs/build/libptyshim.so). Use: LD_PRELOAD=.../libptyshim.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    /* Unix98 pty slaves (136..143) and the pty master multiplexer /dev/ptmx (5, 2). */
    unsigned int maj = major(st.st_rdev);
    return (maj >= 136 && maj <= 143) || (maj == 5 && minor(st.st_rdev) == 2);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && is_pty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}
