/*
 * The serial-line part that the native stand-ins (WelHwCom, OptApiDLL) share: open "./COM<n>"
 * (relative to the working directory) raw with POSIX termios, write all of a buffer, and a
 * monotonic clock in milliseconds for their timeouts.
 */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

static long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000L + ts.tv_nsec / 1000000L;
}

static int write_all(int fd, const void *data, size_t len)
{
    const char *p = data;

    while (len > 0) {
        ssize_t n = write(fd, p, len);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
            return -1;
        p += n;
        len -= (size_t)n;
    }
    return 0;
}

/* Opens "./COM<port>" raw. parity: 0 none, 1 odd, 2 even; flow: 0 none, 1 xon/xoff, 2 rts/cts.
 * The fd, or -1 when it cannot be opened, -2 when it cannot be set. */
static int serial_open(int port, speed_t speed, int dataBits8, int stopBits2, int parity, int flow)
{
    char path[32];
    struct termios t;
    int fd;

    snprintf(path, sizeof path, "./COM%d", port);
    fd = open(path, O_RDWR | O_NOCTTY);
    if (fd < 0)
        return -1;
    if (tcgetattr(fd, &t) != 0) {
        close(fd);
        return -2;
    }
    cfmakeraw(&t);
    t.c_cflag |= CLOCAL | CREAD;
    t.c_cflag &= ~(CSIZE | CSTOPB | PARENB | PARODD | CRTSCTS);
    t.c_cflag |= dataBits8 ? CS8 : CS7;
    if (stopBits2)
        t.c_cflag |= CSTOPB;
    if (parity == 1)
        t.c_cflag |= PARENB | PARODD;
    else if (parity == 2)
        t.c_cflag |= PARENB;
    if (flow == 1)
        t.c_iflag |= IXON | IXOFF;
    else if (flow == 2)
        t.c_cflag |= CRTSCTS;
    t.c_cc[VMIN] = 1;
    t.c_cc[VTIME] = 0;
    cfsetispeed(&t, speed);
    cfsetospeed(&t, speed);
    if (tcsetattr(fd, TCSANOW, &t) != 0) {
        close(fd);
        return -2;
    }
    tcflush(fd, TCIOFLUSH);         /* what came while the port was closed is not read */
    return fd;
}
