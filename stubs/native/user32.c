/* Stand-in for the few user32.dll functions the program P/Invokes (mapped by Mono <dllmap> to libuser32.so).
 *   RegisterHotKey / UnregisterHotKey  succeed (return TRUE) and do nothing: no global hot keys under X here
 *                                      (the program's own Ctrl+L handling in WndProc is not reached by this).
 *   GetLastInputInfo                   reports the process start as the time of the last input, so the idle time
 *                                      grows from start; dwTime is in GetTickCount's units and base (libkernel32:
 *                                      ms of CLOCK_MONOTONIC, wrapping at 2^32).
 *   ReleaseCapture                     TRUE.   SendMessage(hwnd, msg, wParam, lParam)  0 (the window-drag trick
 *                                      of src/FrmShowWJZMSG.cs does nothing).
 * Callers: src/FrmShowWJZMSG.cs, HotKey and SystemAutoLock (src/FrmMain.cs: FrmMain_Load, TimeZdgb_Tick). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef unsigned int DWORD;
typedef struct { DWORD cbSize; DWORD dwTime; } LASTINPUTINFO;

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    (void)hwnd; (void)id; (void)modifiers; (void)vk;
    return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
    (void)hwnd; (void)id;
    return 1;
}

static unsigned long long ms_of(clockid_t clk)
{
    struct timespec ts;
    clock_gettime(clk, &ts);
    return (unsigned long long)ts.tv_sec * 1000ULL + (unsigned long long)ts.tv_nsec / 1000000ULL;
}

/* Age of this process in ms: now (boot clock) minus the start time /proc/self/stat gives in ticks since boot. */
static unsigned long long process_age_ms(void)
{
    static unsigned long long start_ms = 0;
    if (!start_ms) {
        FILE *f = fopen("/proc/self/stat", "r");
        unsigned long long ticks = 0;
        if (f) {
            char buf[4096];
            size_t n = fread(buf, 1, sizeof buf - 1, f);
            fclose(f);
            buf[n] = 0;
            char *p = strrchr(buf, ')');              /* skip "pid (comm)"; comm may hold spaces */
            int field = 2;
            while (p && *p && field < 22) { if (*p == ' ') field++; p++; }
            if (p) ticks = strtoull(p, NULL, 10);    /* field 22: starttime */
        }
        long hz = sysconf(_SC_CLK_TCK);
        start_ms = ticks && hz > 0 ? ticks * 1000ULL / (unsigned long long)hz : ms_of(CLOCK_BOOTTIME);
    }
    unsigned long long now = ms_of(CLOCK_BOOTTIME);
    return now > start_ms ? now - start_ms : 0;
}

int GetLastInputInfo(LASTINPUTINFO *info)
{
    if (!info) return 0;
    info->dwTime = (DWORD)(ms_of(CLOCK_MONOTONIC) - process_age_ms());
    return 1;
}

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}

int SendMessageA(void *hwnd, int msg, int wparam, int lparam)
{
    return SendMessage(hwnd, msg, wparam, lparam);
}
