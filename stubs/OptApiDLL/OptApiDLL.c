/*
 * OptApiDLL: a replacement of our own for the scanner maker's native OptApiDLL.dll, written from
 * its callers (WedgeShots/src/OptoTools/OptApiDLL_IF.cs, reached from
 * WedgeShots/src/Scanner/OpticonScanner.cs and from OptApiDLL_IF's constructor and finalizer).
 * Only the functions those callers reach are here; all are cdecl. Mono loads it as
 * libOptApiDLL.so from the folder of the exe.
 *
 * One session, one port: OptApi_Open(n, ...) opens the file "./COM<n>" (relative to the working
 * directory) as a serial line in raw mode (POSIX termios) at the given baud rate. VCPFlag changes
 * nothing here. Results are OptApi_State codes (OpticonScanner.cs): 0 is success.
 * The image property is only kept between calls (nothing on the wire depends on it). The window
 * handle, message id, trigger type and image type arguments are not used (no window messages here).
 *
 * Wire framing:
 *   program -> scanner: ESC 0x1B, the command text, CR 0x0D (no reply)
 *   picture request:    ESC "IMG" CR -> the JPEG length as 4 bytes little-endian, then the JPEG
 *   a scan:             its text, then CR
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#include "../serial.h"

#define OPT_STATE_SUCCESS 0u
#define OPT_STATE_CREATE_HANDLE_FAILURE 0x20000001u
#define OPT_STATE_INVALID_PARAMETER 0x20000004u
#define OPT_STATE_COMMUNICATION_TIMEOUT 0x20000005u
#define OPT_STATE_COMMUNICATION_FAILURE 0x20000006u
#define OPT_STATE_SERIAL_PORT_IS_CLOSED 0x20000007u
#define OPT_STATE_NO_IMAGE 0x20000008u
#define OPT_STATE_BROKEN_IMAGE 0x20000009u

#define MAX_IMAGE (64u * 1024u * 1024u)

/* Same layout as the C# ImgProperty (Pack = 1; every field is 4 bytes, BOOL is a 4-byte int). */
typedef struct {
    int32_t trimmedLeft, trimmedTop, trimmedRight, trimmedBottom;
    int32_t subSampHori, subSampVert;
    int32_t imageBits, imageFormat, jpegQuality, transferType;
    int32_t transferMirror, transferFlip;
    int32_t colorReverse;
} ImgProperty;

static const ImgProperty default_property = { 0, 0, 0, 0, 1, 1, 8, 1, 75, 0, 0, 0, 0 };

static int port_fd = -1;
static ImgProperty property = { 0, 0, 0, 0, 1, 1, 8, 1, 75, 0, 0, 0, 0 };
static uint8_t *image;
static uint32_t image_size;

/* Reads up to len bytes of what arrives before the deadline: > 0 = count, 0 = timeout, -1 = error. */
static int read_some(uint8_t *buf, size_t len, long deadline)
{
    struct pollfd p = { port_fd, POLLIN, 0 };
    long left = deadline - now_ms();
    int r;

    do {
        r = poll(&p, 1, left > 0 ? (int)left : 0);
    } while (r < 0 && errno == EINTR);
    if (r == 0)
        return 0;
    if (r < 0)
        return -1;
    do {
        r = (int)read(port_fd, buf, len);
    } while (r < 0 && errno == EINTR);
    return r > 0 ? r : -1;
}

/* Reads exactly len bytes before the deadline: a state code. */
static uint32_t read_exact(uint8_t *buf, size_t len, long deadline)
{
    while (len > 0) {
        int r = read_some(buf, len, deadline);
        if (r == 0)
            return OPT_STATE_COMMUNICATION_TIMEOUT;
        if (r < 0)
            return OPT_STATE_COMMUNICATION_FAILURE;
        buf += r;
        len -= (size_t)r;
    }
    return OPT_STATE_SUCCESS;
}

void OptApi_FreeCapturedData(void)
{
    free(image);
    image = NULL;
    image_size = 0;
}

void OptApi_Close(void)
{
    if (port_fd >= 0)
        close(port_fd);
    port_fd = -1;
}

void OptApi_Initialize(void)
{
    property = default_property;
}

void OptApi_Finalize(void)
{
    OptApi_Close();
    OptApi_FreeCapturedData();
}

uint32_t OptApi_Create(void)
{
    return OPT_STATE_SUCCESS;
}

void OptApi_Delete(void)
{
    OptApi_Close();
    OptApi_FreeCapturedData();
}

/* dataBits 7/8; parity 0 none, 1 odd, 2 even; stopBits 1/2; flowCtrl 0 none, 1 xon/xoff, 2 handshake. */
uint32_t OptApi_Open(int32_t nPort, int32_t nBaudrate, uint32_t dataBits, uint32_t parity, uint32_t stopBits,
                     uint32_t flowCtrl, int32_t VCPFlag)
{
    static const struct { int32_t rate; speed_t speed; } rates[] = {
        { 300, B300 }, { 600, B600 }, { 1200, B1200 }, { 2400, B2400 }, { 4800, B4800 }, { 9600, B9600 },
        { 19200, B19200 }, { 38400, B38400 }, { 57600, B57600 }, { 115200, B115200 },
    };
    speed_t speed = 0;
    size_t i;
    int fd;

    (void)VCPFlag;
    for (i = 0; i < sizeof rates / sizeof rates[0]; i++)
        if (rates[i].rate == nBaudrate)
            speed = rates[i].speed;
    if (nPort < 0 || speed == 0 || (dataBits != 7 && dataBits != 8) || parity > 2
        || (stopBits != 1 && stopBits != 2) || flowCtrl > 2)
        return OPT_STATE_INVALID_PARAMETER;

    OptApi_Close();
    fd = serial_open(nPort, speed, dataBits == 8, stopBits == 2, (int)parity, (int)flowCtrl);
    if (fd == -1)
        return OPT_STATE_CREATE_HANDLE_FAILURE;
    if (fd < 0)
        return OPT_STATE_COMMUNICATION_FAILURE;
    port_fd = fd;
    return OPT_STATE_SUCCESS;
}

int32_t OptApi_IsOpen(void)
{
    return port_fd >= 0;
}

uint32_t OptApi_GetImageProperty(ImgProperty *imgProperty)
{
    if (imgProperty == NULL)
        return OPT_STATE_INVALID_PARAMETER;
    *imgProperty = property;
    return OPT_STATE_SUCCESS;
}

uint32_t OptApi_SetImageProperty(ImgProperty *imgProperty)
{
    if (imgProperty == NULL)
        return OPT_STATE_INVALID_PARAMETER;
    property = *imgProperty;
    return OPT_STATE_SUCCESS;
}

/* Sends ESC, the command (length bytes, at most up to its terminating NUL), CR. */
uint32_t OptApi_SendCommand(const char *command, uint32_t length)
{
    size_t n;

    if (port_fd < 0)
        return OPT_STATE_SERIAL_PORT_IS_CLOSED;
    if (command == NULL)
        return OPT_STATE_INVALID_PARAMETER;
    n = strnlen(command, length);
    if (write_all(port_fd, "\x1b", 1) != 0 || write_all(port_fd, command, n) != 0 || write_all(port_fd, "\r", 1) != 0)
        return OPT_STATE_COMMUNICATION_FAILURE;
    return OPT_STATE_SUCCESS;
}

/* Reads up to and including the terminator, or up to maxLength bytes, or until timeout_ms pass.
 * *recvSize = bytes received. 0 when the terminator came, COMMUNICATION_TIMEOUT otherwise. */
uint32_t OptApi_ReadBuff(uint8_t *recvData, uint32_t maxLength, uint32_t *recvSize, const char *terminate,
                         uint32_t timeout_ms)
{
    size_t tlen = terminate ? strlen(terminate) : 0;
    long deadline = now_ms() + (long)timeout_ms;
    uint32_t n = 0;

    if (recvSize != NULL)
        *recvSize = 0;
    if (port_fd < 0)
        return OPT_STATE_SERIAL_PORT_IS_CLOSED;
    if (recvData == NULL || recvSize == NULL)
        return OPT_STATE_INVALID_PARAMETER;
    while (n < maxLength) {
        int r = read_some(recvData + n, 1, deadline);
        if (r < 0)
            return OPT_STATE_COMMUNICATION_FAILURE;
        if (r == 0)
            break;
        *recvSize = ++n;
        if (tlen > 0 && n >= tlen && memcmp(recvData + n - tlen, terminate, tlen) == 0)
            return OPT_STATE_SUCCESS;
    }
    return OPT_STATE_COMMUNICATION_TIMEOUT;
}

/* Discards pending input, sends the picture request (ESC "IMG" CR), reads the 4-byte
 * little-endian length and then the JPEG within timeout_ms, and holds it for OptApi_GetCapturedData. */
uint32_t OptApi_ManualShootImage(void *hWnd, uint32_t messageId, uint32_t type, uint32_t timeout_ms)
{
    long deadline = now_ms() + (long)timeout_ms;
    uint8_t head[4];
    uint32_t len, rc;
    uint8_t *data;

    (void)hWnd;
    (void)messageId;
    (void)type;
    if (port_fd < 0)
        return OPT_STATE_SERIAL_PORT_IS_CLOSED;
    OptApi_FreeCapturedData();
    tcflush(port_fd, TCIFLUSH);
    rc = OptApi_SendCommand("IMG", 3);
    if (rc != OPT_STATE_SUCCESS)
        return rc;
    rc = read_exact(head, sizeof head, deadline);
    if (rc != OPT_STATE_SUCCESS)
        return rc;
    len = head[0] | (uint32_t)head[1] << 8 | (uint32_t)head[2] << 16 | (uint32_t)head[3] << 24;
    if (len == 0 || len > MAX_IMAGE)
        return OPT_STATE_BROKEN_IMAGE;
    data = malloc(len);
    if (data == NULL)
        return OPT_STATE_COMMUNICATION_FAILURE;
    rc = read_exact(data, len, deadline);
    if (rc != OPT_STATE_SUCCESS) {
        free(data);
        return rc;
    }
    image = data;
    image_size = len;
    return OPT_STATE_SUCCESS;
}

uint32_t OptApi_GetImageSize(void)
{
    return image_size;
}

/* Copies the held image, at most imageSize bytes. */
uint32_t OptApi_GetCapturedData(uint8_t *imageData, uint32_t imageSize, uint32_t imgType)
{
    (void)imgType;
    if (image == NULL)
        return OPT_STATE_NO_IMAGE;
    if (imageData == NULL)
        return OPT_STATE_INVALID_PARAMETER;
    memcpy(imageData, image, imageSize < image_size ? imageSize : image_size);
    return OPT_STATE_SUCCESS;
}
