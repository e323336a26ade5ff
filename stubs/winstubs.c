/*
 * Native stand-in for the Windows DLLs that SmartControllerA calls: user32, gdi32, kernel32 and
 * the PC/SC smart-card API (winscard). Built on non-Windows builds only, and found by Mono through
 * the dllmap in SmartControllerA.exe.config. Each change that the program asks of Windows is
 * printed on standard output instead.
 *
 * The reader: one reader, "Stand-in Reader 0", whose state is the folder that the environment
 * variable SCARD_STUB_DIR names. The reader is there while the folder exists, and a card is in it
 * while the folder holds card.bin, a 4096-byte image of a MIFARE Classic 4K card (its first four
 * bytes the serial, then blocks of 16 bytes as on the card).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

typedef uint32_t DWORD;
typedef int32_t LONG;

#define SCARD_S_SUCCESS 0
#define SCARD_E_INVALID_PARAMETER ((LONG)0x80100004)
#define SCARD_E_UNKNOWN_READER ((LONG)0x80100009)
#define SCARD_E_TIMEOUT ((LONG)0x8010000A)
#define SCARD_E_NO_SMARTCARD ((LONG)0x8010000C)
#define SCARD_E_INSUFFICIENT_BUFFER ((LONG)0x80100008)
#define SCARD_E_NO_READERS_AVAILABLE ((LONG)0x8010002E)
#define SCARD_W_REMOVED_CARD ((LONG)0x80100069)

#define SCARD_STATE_CHANGED 0x0002
#define SCARD_STATE_UNKNOWN 0x0004
#define SCARD_STATE_EMPTY 0x0010
#define SCARD_STATE_PRESENT 0x0020

#define TRAY_WINDOW 0x10010
#define HOOK_HANDLE 0x20020

static const char reader_name[] = "Stand-in Reader 0";

/* ---- user32, gdi32, kernel32 ---- */

int SetForegroundWindow(void *hwnd) { return hwnd != NULL; }

int FindWindow(const char *class_name, const char *window_text)
{
    return class_name != NULL && strcmp(class_name, "Shell_TrayWnd") == 0 ? TRAY_WINDOW : 0;
}

static int tray_visible = 1;

int ShowWindow(int hwnd, int command)
{
    int was_visible;
    if (hwnd != TRAY_WINDOW)
        return 0;
    was_visible = tray_visible;
    tray_visible = command != 0;
    if (was_visible != tray_visible)
        printf("user32 stand-in: taskbar Shell_TrayWnd %s\n", tray_visible ? "shown" : "hidden");
    fflush(stdout);
    return was_visible;
}

void LockWorkStation(void)
{
    printf("user32 stand-in: workstation locked\n");
    fflush(stdout);
}

static void *hook_proc;

void *SetWindowsHookEx(int id_hook, void *proc, void *module, DWORD thread_id)
{
    hook_proc = proc;
    printf("user32 stand-in: keyboard hook %d set\n", id_hook);
    fflush(stdout);
    return (void *)HOOK_HANDLE;
}

int UnhookWindowsHookEx(void *hook)
{
    if (hook != (void *)HOOK_HANDLE || hook_proc == NULL)
        return 0;
    hook_proc = NULL;
    printf("user32 stand-in: keyboard hook removed\n");
    fflush(stdout);
    return 1;
}

intptr_t CallNextHookEx(void *hook, int code, uintptr_t wparam, intptr_t lparam) { return 0; }

void *GetModuleHandle(const char *module_name) { return (void *)0x400000; }

/* A TrueType collection names its number of fonts; any other font file holds one. */
void *AddFontMemResourceEx(const unsigned char *font, DWORD size, void *reserved, DWORD *fonts)
{
    if (font == NULL || size < 12 || fonts == NULL)
        return NULL;
    *fonts = memcmp(font, "ttcf", 4) == 0
        ? (DWORD)font[8] << 24 | (DWORD)font[9] << 16 | (DWORD)font[10] << 8 | font[11]
        : 1;
    return (void *)font;
}

/* ---- winscard ---- */

typedef struct {
    const char *szReader;
    void *pvUserData;
    DWORD dwCurrentState;
    DWORD dwEventState;
    DWORD cbAtr;
    unsigned char rgbAtr[36];
} SCARD_READERSTATE;

typedef struct {
    DWORD dwProtocol;
    DWORD cbPciLength;
} SCARD_IO_REQUEST;

typedef struct {
    unsigned char key[6];
    int authenticated_sector;
} card_session;

static int path_of(char *out, size_t size, const char *file)
{
    const char *dir = getenv("SCARD_STUB_DIR");
    if (dir == NULL || *dir == 0)
        return 0;
    snprintf(out, size, "%s%s%s", dir, file ? "/" : "", file ? file : "");
    return 1;
}

static int reader_present(void)
{
    char path[4096];
    struct stat st;
    return path_of(path, sizeof path, NULL) && stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

/* Reads the card image into image; 0 when no card is in the reader. */
static int read_card(unsigned char image[4096])
{
    char path[4096];
    FILE *f;
    size_t n;
    if (!reader_present() || !path_of(path, sizeof path, "card.bin") || (f = fopen(path, "rb")) == NULL)
        return 0;
    n = fread(image, 1, 4096, f);
    fclose(f);
    return n == 4096;
}

static DWORD reader_state(void)
{
    unsigned char image[4096];
    if (!reader_present())
        return SCARD_STATE_UNKNOWN;
    return read_card(image) ? SCARD_STATE_PRESENT : SCARD_STATE_EMPTY;
}

LONG SCardEstablishContext(DWORD scope, void *reserved1, void *reserved2, uintptr_t *context)
{
    if (context == NULL)
        return SCARD_E_INVALID_PARAMETER;
    *context = (uintptr_t)calloc(1, 1);
    return SCARD_S_SUCCESS;
}

LONG SCardReleaseContext(uintptr_t context)
{
    free((void *)context);
    return SCARD_S_SUCCESS;
}

LONG SCardListReaders(uintptr_t context, const char *groups, char *readers, DWORD *length)
{
    DWORD needed = sizeof reader_name + 1;
    if (length == NULL)
        return SCARD_E_INVALID_PARAMETER;
    if (!reader_present())
        return SCARD_E_NO_READERS_AVAILABLE;
    if (readers != NULL) {
        if (*length < needed)
            return SCARD_E_INSUFFICIENT_BUFFER;
        memcpy(readers, reader_name, sizeof reader_name);
        readers[needed - 1] = 0;
    }
    *length = needed;
    return SCARD_S_SUCCESS;
}

LONG SCardGetStatusChange(uintptr_t context, DWORD timeout, SCARD_READERSTATE *states, DWORD count)
{
    struct timespec pause = { 0, 100 * 1000 * 1000 };
    DWORD waited = 0, i;
    for (;;) {
        int changed = 0;
        for (i = 0; i < count; i++) {
            DWORD now = strcmp(states[i].szReader, reader_name) == 0 ? reader_state() : SCARD_STATE_UNKNOWN;
            if (now != (states[i].dwCurrentState & ~SCARD_STATE_CHANGED)) {
                states[i].dwEventState = now | SCARD_STATE_CHANGED;
                changed = 1;
            } else {
                states[i].dwEventState = now;
            }
        }
        if (changed)
            return SCARD_S_SUCCESS;
        if (timeout != 0xFFFFFFFF && waited >= timeout)
            return SCARD_E_TIMEOUT;
        nanosleep(&pause, NULL);
        waited += 100;
    }
}

LONG SCardConnect(uintptr_t context, const char *reader, DWORD share_mode, DWORD protocols,
                  uintptr_t *card, DWORD *active_protocol)
{
    card_session *session;
    if (reader == NULL || strcmp(reader, reader_name) != 0 || !reader_present())
        return SCARD_E_UNKNOWN_READER;
    if (reader_state() != SCARD_STATE_PRESENT)
        return SCARD_E_NO_SMARTCARD;
    session = calloc(1, sizeof *session);
    session->authenticated_sector = -1;
    *card = (uintptr_t)session;
    *active_protocol = 2; /* T=1 */
    return SCARD_S_SUCCESS;
}

LONG SCardDisconnect(uintptr_t card, DWORD disposition)
{
    free((void *)card);
    return SCARD_S_SUCCESS;
}

static int sector_of(int block) { return block < 128 ? block / 4 : 32 + (block - 128) / 16; }

/* Answers the PC/SC storage-card commands: GET DATA (FF CA), LOAD KEY (FF 82), GENERAL
 * AUTHENTICATE (FF 86) and READ BINARY (FF B0). */
LONG SCardTransmit(uintptr_t card, const SCARD_IO_REQUEST *send_pci, const unsigned char *send,
                   DWORD send_length, SCARD_IO_REQUEST *recv_pci, unsigned char *recv, DWORD *recv_length)
{
    card_session *session = (card_session *)card;
    unsigned char image[4096];
    DWORD n = 0;
    if (!read_card(image))
        return SCARD_W_REMOVED_CARD;
    if (send_length < 5 || send[0] != 0xFF || *recv_length < 18)
        return SCARD_E_INVALID_PARAMETER;
    switch (send[1]) {
    case 0xCA: /* the serial */
        memcpy(recv, image, 4);
        n = 4;
        break;
    case 0x82: /* the key, for GENERAL AUTHENTICATE */
        if (send_length < 11)
            goto wrong;
        memcpy(session->key, send + 5, 6);
        break;
    case 0x86: { /* key A of the block's sector trailer must match the loaded key */
        int block, trailer;
        if (send_length < 10)
            goto wrong;
        block = send[7];
        trailer = block < 128 ? block | 3 : block | 15;
        if (memcmp(image + trailer * 16, session->key, 6) != 0) {
            session->authenticated_sector = -1;
            recv[0] = 0x63; recv[1] = 0x00;
            *recv_length = 2;
            return SCARD_S_SUCCESS;
        }
        session->authenticated_sector = sector_of(block);
        break;
    }
    case 0xB0: { /* 16 bytes of a block of the authenticated sector */
        int block = send[3];
        if (sector_of(block) != session->authenticated_sector) {
            recv[0] = 0x69; recv[1] = 0x82;
            *recv_length = 2;
            return SCARD_S_SUCCESS;
        }
        memcpy(recv, image + block * 16, 16);
        n = 16;
        break;
    }
    default:
        goto wrong;
    }
    recv[n] = 0x90; recv[n + 1] = 0x00;
    *recv_length = n + 2;
    return SCARD_S_SUCCESS;
wrong:
    recv[0] = 0x6A; recv[1] = 0x81;
    *recv_length = 2;
    return SCARD_S_SUCCESS;
}
