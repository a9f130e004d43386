/*
 * WelHwCom: a replacement of our own for the scanner maker's native WelHwCom.dll, written from its
 * caller (WedgeShots/src/Scanner/HoneywellScanner.cs). Only the functions that caller uses are
 * here. Mono loads it as libWelHwCom.so from the folder of the exe.
 *
 * Port: WelHwCom_PortOpen(n, ...) opens the file "./COM<n>" (relative to the working directory) as
 * a serial line in raw mode (POSIX termios). The returned id (>= 0) names it in the other calls.
 * Timeout (last argument of WelHwCom_PortOpen) is in units of 100 ms: the caller's 10 is 1 s.
 * Errors are the negative WELHWCOM_ERR_* codes: NOTOPEN (-1) when the port cannot be opened or the
 * id is not an open port, PARAMETER (-5) for a bad argument, COM (-6) for a failed read, write or
 * port setting, TIMEOUT (-3), FILE (-2) when the image file cannot be written, FULL (-7) when a
 * reply does not fit the buffer, OTHER (-99) when no id is free.
 *
 * Wire framing (menu commands):
 *   program -> scanner: SYN 0x16, 'M', CR 0x0D, the command text, '!'
 *   scanner -> program: the command text, ACK 0x06 (or NAK 0x15), '!'
 *   for a command starting with "IMGSHP": the JPEG bytes, then the command text, ACK, '!'
 *   a scan: its text, then CR
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#include "../serial.h"

#define WELHWCOM_ERR_NOTOPEN (-1)
#define WELHWCOM_ERR_FILE (-2)
#define WELHWCOM_ERR_TIMEOUT (-3)
#define WELHWCOM_ERR_CANCEL (-4)
#define WELHWCOM_ERR_PARAMETER (-5)
#define WELHWCOM_ERR_COM (-6)
#define WELHWCOM_ERR_FULL (-7)
#define WELHWCOM_ERR_IMGRCV (-8)
#define WELHWCOM_ERR_OTHER (-99)

#define MAX_PORTS 8
#define SCAN_IDLE_MS 100            /* a scan ends at CR or after this long without a byte */
#define IMAGE_IDLE_MS 5000          /* an image transfer may be silent this long */
#define IMAGE_TOTAL_MS 60000        /* and take this long in all */

static struct {
    int fd;                         /* 0 = free slot (kept as fd + 1) */
    int timeout_ms;
} ports[MAX_PORTS];

static int port_fd(int id)
{
    if (id < 0 || id >= MAX_PORTS || ports[id].fd == 0)
        return -1;
    return ports[id].fd - 1;
}

/* One byte within wait_ms: 1 = got it, 0 = timeout, -1 = error. */
static int read_byte(int fd, unsigned char *c, long wait_ms)
{
    struct pollfd p = { fd, POLLIN, 0 };
    int r;

    if (wait_ms < 0)
        wait_ms = 0;
    do {
        r = poll(&p, 1, (int)wait_ms);
    } while (r < 0 && errno == EINTR);
    if (r == 0)
        return 0;
    if (r < 0)
        return -1;
    do {
        r = (int)read(fd, c, 1);
    } while (r < 0 && errno == EINTR);
    return r == 1 ? 1 : -1;
}

int WelHwCom_PortOpen(int Port, int baud, int DataBit, int StopBit, int parity, int FlowCtrl, int Timeout)
{
    static const speed_t speeds[] = { B300, B600, B1200, B2400, B4800, B9600, B19200, B38400, B57600, B115200 };
    int id, fd;

    if (Port < 0 || baud < 0 || baud > 9 || DataBit < 0 || DataBit > 1 || StopBit < 0 || StopBit > 1
        || parity < 0 || parity > 2 || FlowCtrl < 0 || FlowCtrl > 2 || Timeout < 0)
        return WELHWCOM_ERR_PARAMETER;
    for (id = 0; id < MAX_PORTS && ports[id].fd != 0; id++)
        ;
    if (id == MAX_PORTS)
        return WELHWCOM_ERR_OTHER;

    /* WELHWCOM parity is 1 even, 2 odd */
    fd = serial_open(Port, speeds[baud], DataBit == 1, StopBit == 1, parity == 0 ? 0 : 3 - parity, FlowCtrl);
    if (fd == -1)
        return WELHWCOM_ERR_NOTOPEN;
    if (fd < 0)
        return WELHWCOM_ERR_COM;

    ports[id].fd = fd + 1;
    ports[id].timeout_ms = Timeout * 100;
    return id;
}

int WelHwCom_PortClose(int ComId)
{
    int fd = port_fd(ComId);

    if (fd < 0)
        return WELHWCOM_ERR_NOTOPEN;
    close(fd);
    ports[ComId].fd = 0;
    return 0;
}

/* Number of received bytes waiting to be read. */
int WelHwCom_RecvChk(int ComId)
{
    int fd = port_fd(ComId), n = 0;

    if (fd < 0)
        return WELHWCOM_ERR_NOTOPEN;
    if (ioctl(fd, FIONREAD, &n) != 0)
        return WELHWCOM_ERR_COM;
    return n;
}

/* Sends one menu command: SYN 'M' CR, the SendCnt bytes of Cmnd, '!'. */
int WelHwCom_CmndSend(int ComId, const char *Cmnd, int SendCnt)
{
    static const char head[] = { 0x16, 'M', 0x0D };
    int fd = port_fd(ComId);

    if (fd < 0)
        return WELHWCOM_ERR_NOTOPEN;
    if (Cmnd == NULL || SendCnt < 0)
        return WELHWCOM_ERR_PARAMETER;
    if (write_all(fd, head, sizeof head) != 0 || write_all(fd, Cmnd, (size_t)SendCnt) != 0
        || write_all(fd, "!", 1) != 0)
        return WELHWCOM_ERR_COM;
    return 0;
}

/* One reply: the bytes up to and including ACK or NAK followed by '!', within the port's timeout. */
int WelHwCom_ResponseRecv(int ComId, unsigned char *RcvBuffer, int BufSize)
{
    int fd = port_fd(ComId), n = 0;
    long end;

    if (fd < 0)
        return WELHWCOM_ERR_NOTOPEN;
    if (RcvBuffer == NULL || BufSize <= 0)
        return WELHWCOM_ERR_PARAMETER;
    end = now_ms() + ports[ComId].timeout_ms;
    for (;;) {
        unsigned char c;
        int r = read_byte(fd, &c, end - now_ms());
        if (r == 0)
            return WELHWCOM_ERR_TIMEOUT;
        if (r < 0)
            return WELHWCOM_ERR_COM;
        if (n == BufSize)
            return WELHWCOM_ERR_FULL;
        RcvBuffer[n++] = c;
        if (n >= 2 && c == '!' && (RcvBuffer[n - 2] == 0x06 || RcvBuffer[n - 2] == 0x15))
            return n;
    }
}

/* The scan waiting: PreFix, the bytes up to and including CR (or up to a short idle gap), PostFix. */
int WelHwCom_DataRecv(int ComId, unsigned char *RcvBuffer, int BufSize, const char *PreFix, const char *PostFix)
{
    int fd = port_fd(ComId), n, start;
    size_t pre = PreFix ? strlen(PreFix) : 0, post = PostFix ? strlen(PostFix) : 0;

    if (fd < 0)
        return WELHWCOM_ERR_NOTOPEN;
    if (RcvBuffer == NULL || BufSize <= 0 || pre + post >= (size_t)BufSize)
        return WELHWCOM_ERR_PARAMETER;
    if (pre > 0)
        memcpy(RcvBuffer, PreFix, pre);
    n = start = (int)pre;
    while (n < BufSize - (int)post) {
        unsigned char c;
        int r = read_byte(fd, &c, SCAN_IDLE_MS);
        if (r < 0)
            return WELHWCOM_ERR_COM;
        if (r == 0)
            break;
        RcvBuffer[n++] = c;
        if (c == 0x0D)
            break;
    }
    if (n == start)
        return 0;
    if (post > 0)
        memcpy(RcvBuffer + n, PostFix, post);
    return n + (int)post;
}

/* True when buf[0..len) ends with an echoed command starting with "IMGSHP", then ACK, then '!';
 * *img is then set to the length of what comes before the echo. */
static int image_end(const unsigned char *buf, size_t len, size_t *img)
{
    size_t ack, j, k;

    if (len < 8 || buf[len - 1] != '!' || buf[len - 2] != 0x06)
        return 0;
    ack = len - 2;
    /* the echo is printable text: go back over it (bounded), then find "IMGSHP" in it */
    for (j = ack; j > 0 && ack - j < 64 && buf[j - 1] >= 0x20 && buf[j - 1] < 0x7F; j--)
        ;
    for (k = ack - 6 + 1; k-- > j;) {
        if (memcmp(buf + k, "IMGSHP", 6) == 0) {
            *img = k;
            return 1;
        }
    }
    return 0;
}

/* The image that follows an IMGSHP command: written whole to Filename; as much as fits is copied
 * to RcvBuffer; returns that count (<= BufSize), or a negative code. */
int WelHwCom_ImageRecv(int ComId, const char *Filename, unsigned char *RcvBuffer, int BufSize, int Protocol)
{
    int fd = port_fd(ComId), result;
    unsigned char *buf = NULL;
    size_t len = 0, cap = 0, img = 0;
    long end;
    FILE *f;

    (void)Protocol;
    if (fd < 0)
        return WELHWCOM_ERR_NOTOPEN;
    if (Filename == NULL || Filename[0] == '\0' || RcvBuffer == NULL || BufSize <= 0)
        return WELHWCOM_ERR_PARAMETER;
    end = now_ms() + IMAGE_TOTAL_MS;
    for (;;) {
        unsigned char c;
        long left = end - now_ms();
        int r = read_byte(fd, &c, left < IMAGE_IDLE_MS ? left : IMAGE_IDLE_MS);
        if (r <= 0) {
            free(buf);
            return r == 0 ? WELHWCOM_ERR_TIMEOUT : WELHWCOM_ERR_COM;
        }
        if (len == cap) {
            unsigned char *nb = realloc(buf, cap = cap ? cap * 2 : 65536);
            if (nb == NULL) {
                free(buf);
                return WELHWCOM_ERR_OTHER;
            }
            buf = nb;
        }
        buf[len++] = c;
        if (image_end(buf, len, &img))
            break;
    }
    if (img == 0) {
        free(buf);
        return WELHWCOM_ERR_IMGRCV;
    }

    f = fopen(Filename, "wb");
    if (f == NULL) {
        free(buf);
        return WELHWCOM_ERR_FILE;
    }
    if (fwrite(buf, 1, img, f) != img) {
        fclose(f);
        free(buf);
        return WELHWCOM_ERR_FILE;
    }
    if (fclose(f) != 0) {
        free(buf);
        return WELHWCOM_ERR_FILE;
    }
    result = img < (size_t)BufSize ? (int)img : BufSize;
    memcpy(RcvBuffer, buf, (size_t)result);
    free(buf);
    return result;
}
