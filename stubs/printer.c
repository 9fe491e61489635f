/*
 * Printer stand-in. Not the vendor's code: a plain replacement, written from the program's own
 * callers, for the receipt printer behind the vendor USB library (FTPCtrl_x64.DLL / FTPCtrl.DLL)
 * and the Windows spooler (winspool.Drv), so that the program's code can run on a machine with
 * neither. The build links all three file names to this one library, so they share one printer.
 *
 * - Spooler: every WritePrinter appends its bytes to a capture file (PRINTER_STUB_CAPTURE, by
 *   default printer_capture.bin in the current folder) and feeds them to the command parser,
 *   which takes each command by its length, so image and firmware data are never read as
 *   commands.
 * - Vendor requests: 0x01 status (4 bytes: bytes 0-2 from PRINTER_STUB_STATUS, three hex bytes
 *   separated by spaces such as "08 00 00", all clear when unset, read at each request; byte 3 is
 *   n of the last FS r n), 0x03 version
 *   ("B" + boot + "V" + main), 0x09 the reply pending from the last command that asks for one.
 * - Identity: PRINTER_STUB_MODEL, PRINTER_STUB_BOOT, PRINTER_STUB_MAIN (5 characters each).
 * - Counters (GS g): every dot row of raster data (GS &, ESC *) and every dot row that GS & n
 *   feeds counts as paper fed (0x14, total 0x94); every set bit of raster data counts as one
 *   head energizing (0x15, total 0x95). GS g '0' resets 0x14 and 0x15.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { DLSTATUS_SUCCESS = 0, DLSTATUS_PARAMETER_ERROR = 3 };

typedef struct {
    uint16_t unitLength;
    uint8_t ucRequest, ucwValueH, ucwValueL, ucwIndexH, ucwIndexL, ucwLengthH, ucwLengthL;
} VENDOR_COMMAND;

typedef struct {
    uint16_t unitLength;
    uint8_t bDataValid;
    uint32_t ulDataLength;
    uint8_t ucData[256];
} RECEIVE_DATA;

typedef struct {
    char *pDocName;
    char *pOutputFile;
    char *pDataType;
} DOC_INFO_1;

#define FONT_AREA 0x30000
#define MAX_SETTINGS 64

static uint8_t status[4];
static uint8_t pending[256];
static size_t pending_len;
static struct { uint8_t fn, a, len, data[64]; } settings[MAX_SETTINGS];
static int settings_count;
static char memsw[256][8];
static uint8_t mode17;
static unsigned long long counters[4]; /* 0x14, 0x15, 0x94, 0x95 */
static uint8_t font_area[FONT_AREA];
static size_t font_used;
static int width = 384;
static int font;
static int started;
static int firmware; /* 0 off, else the S-record scanner's state */
static int fw_digits;
static uint8_t *buffer;
static size_t buffer_len;

static void start(void)
{
    if (started)
        return;
    started = 1;
    memset(memsw, '0', sizeof memsw);
    memset(font_area, 0xff, sizeof font_area);
}

static const char *identity(const char *name, const char *fallback)
{
    const char *v = getenv(name);
    return v && *v ? v : fallback;
}

/* copies a 5-character field, padded with spaces */
static void field(uint8_t *to, const char *s)
{
    size_t n = strlen(s);
    for (int i = 0; i < 5; i++)
        to[i] = i < (int)n ? (uint8_t)s[i] : ' ';
}

static void reply(const uint8_t *data, size_t len)
{
    if (len > sizeof pending)
        len = sizeof pending;
    memcpy(pending, data, len);
    pending_len = len;
}

static int find_setting(uint8_t fn, uint8_t a)
{
    for (int i = 0; i < settings_count; i++)
        if (settings[i].fn == fn && settings[i].a == a)
            return i;
    return -1;
}

static void store_setting(uint8_t fn, uint8_t a, const uint8_t *data, size_t len)
{
    int i = find_setting(fn, a);
    if (i < 0) {
        if (settings_count == MAX_SETTINGS)
            return;
        i = settings_count++;
        settings[i].fn = fn;
        settings[i].a = a;
    }
    if (len > sizeof settings[i].data)
        len = sizeof settings[i].data;
    memcpy(settings[i].data, data, len);
    settings[i].len = (uint8_t)len;
}

/* reply framed as the 0x5F replies: header, data, 0x00 */
static void reply_5f(const uint8_t *data, size_t len)
{
    uint8_t r[256];
    if (len > sizeof r - 2)
        len = sizeof r - 2;
    r[0] = 0x5f;
    memcpy(r + 1, data, len);
    r[len + 1] = 0;
    reply(r, len + 2);
}

/* GS ( E: fn 3 writes a memory switch, reads have 2 bytes; any other write is stored */
static void gs_e(const uint8_t *d, size_t len)
{
    uint8_t fn = len > 0 ? d[0] : 0, a = len > 1 ? d[1] : 0, r[256];
    int i;
    if (len == 2 && fn == 4) {
        memcpy(r, memsw[a], 8);
        reply_5f(r, 8);
    } else if (len == 2 && (fn == 0x43 || fn == 0x44)) {
        i = find_setting(fn, 0);
        r[0] = 0x5f;
        memset(r + 1, 0, 9);
        if (i >= 0)
            memcpy(r + 1, settings[i].data, settings[i].len);
        reply(r, i < 0 ? 10 : 1 + (size_t)settings[i].len);
    } else if (len == 2 && fn == 0x45 && (a == 0x85 || a == 0x82)) {
        i = find_setting(fn, a & 0x7f);
        reply_5f(i < 0 ? r : settings[i].data, i < 0 ? 0 : settings[i].len);
    } else if (len == 2 && (fn == 0x49 || (a & 0x80))) {
        i = fn == 0x49 ? find_setting(0x48, a) : find_setting(fn, a & 0x7f);
        r[0] = 0x7f;
        r[1] = i < 0 ? 0 : settings[i].len;
        if (i >= 0)
            memcpy(r + 2, settings[i].data, settings[i].len);
        reply(r, 2 + r[1]);
    } else if (fn == 3 && len >= 10) {
        for (i = 0; i < 8; i++)
            if (d[2 + i] != '2')
                memsw[a][i] = (char)d[2 + i];
    } else if (fn == 0x43 || fn == 0x44) {
        store_setting(fn, 0, d + 1, len - 1);
    } else if (len >= 2) {
        store_setting(fn, a, d + 2, len - 2);
    }
}

static void version(void)
{
    uint8_t r[19];
    memset(r, ' ', sizeof r);
    r[0] = 0x5f;
    field(r + 1, identity("PRINTER_STUB_MODEL", "PRN01"));
    field(r + 7, identity("PRINTER_STUB_BOOT", "01.00"));
    field(r + 13, identity("PRINTER_STUB_MAIN", "02.00"));
    r[18] = 0;
    reply(r, sizeof r);
}

static void counter(uint8_t m, uint8_t n)
{
    int k = n == 0x14 ? 0 : n == 0x15 ? 1 : n == 0x94 ? 2 : n == 0x95 ? 3 : -1;
    char digits[24];
    if (k < 0)
        return;
    if (m == '0') {
        if (k < 2)
            counters[k] = 0;
        return;
    }
    snprintf(digits, sizeof digits, "%llu", counters[k]);
    reply_5f((const uint8_t *)digits, strlen(digits));
}

static void raster(const uint8_t *data, size_t rows, size_t bytes, size_t fed)
{
    unsigned long long dots = 0;
    for (size_t i = 0; i < rows * bytes; i++)
        dots += (unsigned long long)__builtin_popcount(data[i]);
    counters[0] += rows + fed;
    counters[2] += rows + fed;
    counters[1] += dots;
    counters[3] += dots;
}

/* glyph size of the font that ESC ! chose: width in bytes and height in dots */
static void glyph(int *w, int *h)
{
    static const int ws[] = {1, 2, 2, 3}, hs[] = {16, 24, 16, 24};
    *w = ws[font];
    *h = hs[font];
}

/* ESC & a c1 c2 0, then one glyph a code: each is kept as an entry 0x09 'h' code h w(2) data */
static void register_glyphs(const uint8_t *p)
{
    int w, h;
    glyph(&w, &h);
    for (int c = p[3], k = 0; c <= p[4]; c++, k++) {
        if (font_used + 6 + (size_t)(w * h) > FONT_AREA)
            return;
        uint8_t *e = font_area + font_used;
        e[0] = 0x09;
        e[1] = 'h';
        e[2] = (uint8_t)c;
        e[3] = (uint8_t)h;
        e[4] = (uint8_t)w;
        e[5] = 0;
        memcpy(e + 6, p + 6 + k * w * h, (size_t)(w * h));
        font_used += 6 + (size_t)(w * h);
    }
}

/* ESC ( Y pL pH Sel Size address(Size + 1, low byte first) n: n bytes of the font area */
static void read_font(const uint8_t *p)
{
    int size = p[6];
    uint32_t adr = 0, base = size == 3 ? 0x90040000u : 0x00960000u;
    uint8_t r[8];
    for (int i = 0; i <= size; i++)
        adr |= (uint32_t)p[7 + i] << (8 * i);
    r[0] = 0x7f;
    r[1] = 6;
    for (int i = 0; i < 6; i++) {
        uint32_t off = adr - base + (uint32_t)i;
        r[2 + i] = off < FONT_AREA ? font_area[off] : 0xff;
    }
    reply(r, sizeof r);
}

static int hexdigit(uint8_t c)
{
    return (c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f');
}

static int hexvalue(uint8_t c)
{
    return c <= '9' ? c - '0' : (c | 0x20) - 'a' + 10;
}

/*
 * Firmware data after ESC x a 12: S-records up to the end of the termination record (S7, S8 or
 * S9), whose count byte gives its length; then status byte 3 reads 0 (update finished).
 * States: 1 looking for 'S', 2 record type, 3 and 4 count digits, 5 rest of the record.
 */
static void firmware_byte(uint8_t c)
{
    switch (firmware) {
    case 1:
        if (c == 'S')
            firmware = 2;
        break;
    case 2:
        firmware = (c == '7' || c == '8' || c == '9') ? 3 : 1;
        break;
    case 3:
        fw_digits = hexdigit(c) ? hexvalue(c) * 16 : 0;
        firmware = 4;
        break;
    case 4:
        fw_digits = (fw_digits + (hexdigit(c) ? hexvalue(c) : 0)) * 2;
        firmware = fw_digits ? 5 : 1;
        break;
    case 5:
        if (--fw_digits == 0) {
            firmware = 0;
            status[3] = 0;
        }
        break;
    }
}

/* length of the command at p, or 0 while more bytes are needed to know it */
static size_t command_length(const uint8_t *p, size_t n)
{
#define NEED(k) do { if (n < (size_t)(k)) return 0; } while (0)
    int w, h;
    NEED(2);
    if (p[0] == 0x1b) {
        switch (p[1]) {
        case '@':
            return 2;
        case '*':
            NEED(5);
            return 5 + (size_t)(p[3] + p[4] * 256) * (size_t)(width / 8);
        case '&':
            NEED(5);
            glyph(&w, &h);
            return 6 + (size_t)((p[4] >= p[3] ? p[4] - p[3] + 1 : 0) * w * h);
        case '?':
            NEED(3);
            return p[2] == 0 ? 4 : 3;
        case 'X':
            return 4;
        case 'x':
            NEED(4);
            return p[3] == 12 ? 6 : 5;
        case '(':
            NEED(7);
            return p[2] == 'Y' ? 9 + (size_t)p[6] : 5 + (size_t)(p[3] + p[4] * 256);
        case '!': case '%': case 'a': case 'd': case 'Y': case 0x7f:
            return 3;
        default:
            return 2;
        }
    }
    if (p[0] == 0x1c) {
        if (p[1] == 'r')
            return 3;
        if (p[1] == '*') {
            NEED(5);
            return 5 + (size_t)(p[3] + p[4] * 256) * (size_t)(width / 8);
        }
        return 2;
    }
    if (p[0] == 0x1d) {
        switch (p[1]) {
        case '&':
            NEED(6);
            return 6 + (size_t)p[3] * (size_t)(p[4] + p[5] * 256);
        case '\'': case 'L': case 'W':
            return 4;
        case 'V':
            NEED(3);
            return p[2] >= 65 ? 4 : 3;
        case 'a':
            return 3;
        case 'g':
            return 6;
        case 'k': {
            size_t i;
            NEED(3);
            if (p[2] >= 0x41 && p[2] < 0x80) {
                NEED(4);
                return 4 + (size_t)p[3];
            }
            for (i = p[2] >= 0x80 ? 8 : 3; i < n && p[i] != 0; i++)
                ;
            return i < n ? i + 1 : 0;
        }
        case '(':
            NEED(4);
            if (p[2] == 'A') {
                if (p[3] == 3)
                    return 5;
                if (p[3] == 5)
                    return 4;
                NEED(5);
                if (p[3] == 8 || p[3] == 9)
                    return 5 + (size_t)p[4];
            }
            NEED(5);
            return 5 + (size_t)(p[3] + p[4] * 256);
        default:
            return 2;
        }
    }
    return 1;
#undef NEED
}

static void execute(const uint8_t *p, size_t len)
{
    if (p[0] == 0x1b) {
        switch (p[1]) {
        case '@':
            width = 384;
            font = 0;
            break;
        case '!':
            font = p[2] & 3;
            break;
        case '*':
            raster(p + 5, (size_t)(p[3] + p[4] * 256), (size_t)(width / 8), 0);
            break;
        case '&':
            register_glyphs(p);
            break;
        case '(':
            if (p[2] == 'Y')
                read_font(p);
            break;
        case 'x':
            if (p[3] == 12) {
                firmware = 1;
            } else if (p[3] == 13) {
                uint8_t r[5];
                field(r, identity("PRINTER_STUB_MODEL", "PRN01"));
                reply(r, sizeof r);
            } else if (p[3] == 17) {
                if (p[4] & 0x80) {
                    uint8_t r[3] = {0x7f, 1, mode17};
                    reply(r, sizeof r);
                } else {
                    mode17 = p[4];
                }
            }
            break;
        }
    } else if (p[0] == 0x1c && p[1] == 'r') {
        status[3] = p[2];
    } else if (p[0] == 0x1d) {
        switch (p[1]) {
        case '&':
            raster(p + 6, (size_t)(p[4] + p[5] * 256), p[3], p[2]);
            break;
        case 'W':
            width = p[2] + p[3] * 256;
            break;
        case 'g':
            counter(p[2], p[4]);
            break;
        case '(':
            if (p[2] == 'E')
                gs_e(p + 5, len - 5);
            else if (p[2] == 'I')
                version();
            break;
        }
    }
}

static void parse(const uint8_t *data, size_t n)
{
    size_t at = 0, len;
    uint8_t *joined = realloc(buffer, buffer_len + n);
    if (!joined)
        return;
    buffer = joined;
    memcpy(buffer + buffer_len, data, n);
    buffer_len += n;
    while (at < buffer_len) {
        if (firmware) {
            firmware_byte(buffer[at++]);
            continue;
        }
        len = command_length(buffer + at, buffer_len - at);
        if (len == 0 || len > buffer_len - at)
            break;
        execute(buffer + at, len);
        at += len;
    }
    memmove(buffer, buffer + at, buffer_len - at);
    buffer_len -= at;
}

/* status bytes 0-2 from hex bytes separated by spaces; missing ones are clear */
static void set_status(const char *s)
{
    char *end;
    for (int i = 0; i < 3; i++) {
        status[i] = s ? (uint8_t)strtoul(s, &end, 16) : 0;
        s = s && end != s ? end : NULL;
    }
}

unsigned int FclTP_Search_USB(void)
{
    start();
    return DLSTATUS_SUCCESS;
}

unsigned int FclTP_GetVendorCommand(const VENDOR_COMMAND *cmd, RECEIVE_DATA *rcv)
{
    start();
    rcv->bDataValid = 0;
    rcv->ulDataLength = 0;
    switch (cmd->ucRequest) {
    case 0x01:
        set_status(getenv("PRINTER_STUB_STATUS"));
        memcpy(rcv->ucData, status, 4);
        rcv->ulDataLength = 4;
        break;
    case 0x03:
        rcv->ucData[0] = 'B';
        field(rcv->ucData + 1, identity("PRINTER_STUB_BOOT", "01.00"));
        rcv->ucData[6] = 'V';
        field(rcv->ucData + 7, identity("PRINTER_STUB_MAIN", "02.00"));
        rcv->ulDataLength = 12;
        break;
    case 0x09:
        if (pending_len == 0)
            return DLSTATUS_SUCCESS;
        memcpy(rcv->ucData, pending, pending_len);
        rcv->ulDataLength = (uint32_t)pending_len;
        pending_len = 0;
        break;
    default:
        return DLSTATUS_PARAMETER_ERROR;
    }
    rcv->bDataValid = 1;
    return DLSTATUS_SUCCESS;
}

int OpenPrinterA(const char *name, void **printer, void *defaults)
{
    (void)name;
    (void)defaults;
    start();
    *printer = (void *)1;
    return 1;
}

unsigned int StartDocPrinterA(void *printer, unsigned int level, const DOC_INFO_1 *info)
{
    (void)printer;
    (void)level;
    (void)info;
    return 1;
}

int StartPagePrinter(void *printer)
{
    (void)printer;
    return 1;
}

int WritePrinter(void *printer, const void *data, unsigned int count, unsigned int *written)
{
    FILE *f = fopen(identity("PRINTER_STUB_CAPTURE", "printer_capture.bin"), "ab");
    (void)printer;
    if (f) {
        fwrite(data, 1, count, f);
        fclose(f);
    }
    parse(data, count);
    *written = count;
    return 1;
}

int EndPagePrinter(void *printer)
{
    (void)printer;
    return 1;
}

int EndDocPrinter(void *printer)
{
    (void)printer;
    return 1;
}

int ClosePrinter(void *printer)
{
    (void)printer;
    return 1;
}
