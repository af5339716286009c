/*
 * Stand-in for coredll.dll and aygshell.dll, the Windows CE / Windows Mobile operating system
 * calls that TimeTrackMobile makes through [DllImport] (TTSystem.cs, Win32Helper.cs).
 * Mono maps those library names to this one (libcoredll.so) by <dllmap> in the exe's config.
 * This host has no Windows windows, soft input panel or keyboard driver: GlobalMemoryStatus and
 * GetDiskFreeSpaceEx answer from this machine (memory figures too large for the device's 32-bit
 * fields are scaled down with their total, so free / total stays true), FindWindow finds
 * nothing, GradientFill paints the gradient through libgdiplus (the hdc Mono hands out is
 * libgdiplus's graphics object), the rest return without effect.
 *
 * Build: gcc -shared -fPIC -o libcoredll.so stubs/native/coredll.c
 */
#include <dlfcn.h>
#include <limits.h>
#include <stdint.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>

typedef int BOOL; /* a .NET bool is marshalled as a 4-byte Win32 BOOL */

/* TTSystem.MemoryStatus: UInt32 dwLength, then seven Int32 fields. */
typedef struct {
    uint32_t dwLength;
    int32_t MemoryLoad;
    int32_t TotalPhysical;
    int32_t AvailablePhysical;
    int32_t TotalPageFile;
    int32_t AvailablePageFile;
    int32_t TotalVirtual;
    int32_t AvailableVirtual;
} MemoryStatus;

static int32_t scaled(unsigned long long bytes, unsigned long long total)
{
    return total > INT_MAX ? (int32_t)((double)bytes / (double)total * INT_MAX) : (int32_t)bytes;
}

void GlobalMemoryStatus(MemoryStatus *ms)
{
    struct sysinfo si;
    unsigned long long unit, total, avail, swapTotal, swapFree;

    ms->dwLength = sizeof(MemoryStatus);
    if (sysinfo(&si) != 0) {
        ms->MemoryLoad = 0;
        ms->TotalPhysical = ms->AvailablePhysical = 0;
        ms->TotalPageFile = ms->AvailablePageFile = 0;
        ms->TotalVirtual = ms->AvailableVirtual = 0;
        return;
    }
    unit = si.mem_unit ? si.mem_unit : 1;
    total = (unsigned long long)si.totalram * unit;
    avail = ((unsigned long long)si.freeram + si.bufferram) * unit;
    swapTotal = (unsigned long long)si.totalswap * unit;
    swapFree = (unsigned long long)si.freeswap * unit;
    if (avail > total) avail = total;

    ms->MemoryLoad = total ? (int32_t)(100 - avail * 100 / total) : 0;
    ms->TotalPhysical = scaled(total, total);
    ms->AvailablePhysical = scaled(avail, total);
    ms->TotalPageFile = scaled(total + swapTotal, total + swapTotal);
    ms->AvailablePageFile = scaled(avail + swapFree, total + swapTotal);
    ms->TotalVirtual = scaled(total + swapTotal, total + swapTotal);
    ms->AvailableVirtual = scaled(avail + swapFree, total + swapTotal);
}

BOOL GetDiskFreeSpaceEx(const char *directory, uint64_t *freeToCaller, uint64_t *total,
                        uint64_t *totalFree)
{
    struct statvfs st;

    if (directory == 0 || directory[0] == 0)
        directory = ".";
    if (statvfs(directory, &st) != 0)
        return 0;
    if (freeToCaller) *freeToCaller = (uint64_t)st.f_bavail * st.f_frsize;
    if (total) *total = (uint64_t)st.f_blocks * st.f_frsize;
    if (totalFree) *totalFree = (uint64_t)st.f_bfree * st.f_frsize;
    return 1;
}

/* No windows of the device's shell exist here (no SIP button window). */
uint32_t FindWindow(const char *className, const char *windowName) { return 0; }
uint32_t GetForegroundWindow(void) { return 0; }
BOOL SetForegroundWindow(uint32_t hwnd) { return 1; }
BOOL ShowWindow(uint32_t hwnd, uint32_t cmdShow) { return 0; }
BOOL SHFullScreen(uint32_t hwndRequester, uint32_t state) { return 1; }
void SipShowIM(uint32_t flag) { }
int32_t SHSetImeMode(void *hwnd, int32_t mode) { return 0; /* S_OK */ }

/* Window messages: dropped. lparam is an Int32 or a string (char *) in the declarations. */
BOOL PostMessage(void *hwnd, uint32_t msg, int32_t wparam, int32_t lparam) { return 1; }
int32_t SendMessage(void *hwnd, uint32_t msg, int32_t wparam, intptr_t lparam) { return 0; }

void keybd_event(uint8_t vk, uint8_t scan, int32_t flags, int32_t extraInfo) { }

void *GetCapture(void) { return 0; }
uint32_t GetWindowLong(void *hwnd, int32_t index) { return 0; }
void SetWindowLong(void *hwnd, int32_t index, uint32_t value) { }
BOOL SetWindowPos(void *hwnd, void *hwndInsertAfter, int32_t x, int32_t y, int32_t cx, int32_t cy,
                  uint32_t flags) { return 1; }

/* GradientFill's TRIVERTEX (colour channels 16 bit, the 8-bit value in the high byte) and
 * GRADIENT_RECT (indexes of the upper left and lower right vertex). */
typedef struct {
    int32_t x, y;
    uint16_t red, green, blue, alpha;
} TriVertex;

typedef struct {
    uint32_t upperLeft, lowerRight;
} GradientRect;

static void *gdiplus(const char *name)
{
    static void *lib;

    if (lib == 0) lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    return lib ? dlsym(lib, name) : 0;
}

static uint32_t argb(const TriVertex *v)
{
    return (uint32_t)(v->alpha >> 8) << 24 | (v->red >> 8) << 16 | (v->green >> 8) << 8 | v->blue >> 8;
}

/* The hdc is what Mono's Graphics.GetHdc hands out: libgdiplus's GdipGetDC gives the graphics
 * object itself and marks it busy. It is released for the fill and taken again, so the caller's
 * ReleaseHdc still pairs. Mode 0 fills left to right, 1 top to bottom (libgdiplus's
 * LinearGradientModeHorizontal and Vertical); FALSE where the fill could not be done. */
BOOL GradientFill(void *hdc, TriVertex *vertices, uint32_t numVertices, GradientRect *mesh,
                  uint32_t numMesh, uint32_t mode)
{
    int (*releaseDC)(void *, void *) = gdiplus("GdipReleaseDC");
    int (*getDC)(void *, void **) = gdiplus("GdipGetDC");
    int (*lineBrush)(const int32_t *, uint32_t, uint32_t, int, int, void **) =
        gdiplus("GdipCreateLineBrushFromRectI");
    int (*fillRect)(void *, void *, int32_t, int32_t, int32_t, int32_t) = gdiplus("GdipFillRectangleI");
    int (*deleteBrush)(void *) = gdiplus("GdipDeleteBrush");
    void *brush, *again;
    BOOL ok = 1;
    uint32_t i;

    if (!releaseDC || !getDC || !lineBrush || !fillRect || !deleteBrush || releaseDC(hdc, hdc) != 0)
        return 0;
    for (i = 0; i < numMesh && ok; i++) {
        TriVertex *a = &vertices[mesh[i].upperLeft], *b = &vertices[mesh[i].lowerRight];
        int32_t rect[4] = { a->x, a->y, b->x - a->x, b->y - a->y };

        ok = lineBrush(rect, argb(a), argb(b), (int)mode, 0 /* WrapModeTile */, &brush) == 0;
        if (ok) {
            ok = fillRect(hdc, brush, rect[0], rect[1], rect[2], rect[3]) == 0;
            deleteBrush(brush);
        }
    }
    return getDC(hdc, &again) == 0 && ok;
}
