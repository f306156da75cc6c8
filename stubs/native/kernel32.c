/* Stand-in for the few kernel32.dll functions the program P/Invokes (mapped by Mono <dllmap> to libkernel32.so).
 *   GetTickCount            ms of a monotonic clock (CLOCK_MONOTONIC, like Windows' ms since boot), wraps at 2^32.
 *   GetPrivateProfileString really reads the ini file: '\' in the path taken as '/', a leading drive "X:" dropped,
 *                           section and key case-insensitive, value trimmed (and unquoted); returns the bytes copied
 *                           (ANSI strings arrive as UTF-8 under Mono). NULL section/key list the names, as Windows does.
 *   SetLocalTime            no-op, returns FALSE (the clock is not the program's to set here).
 * Callers: src/FrmMain.cs (DllImport "kernel32.dll" / "Kernel32.dll"). */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

typedef unsigned int DWORD;

DWORD GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (DWORD)((unsigned long long)ts.tv_sec * 1000ULL + (unsigned long long)ts.tv_nsec / 1000000ULL);
}

int SetLocalTime(const void *systemtime)
{
    (void)systemtime;
    return 0;
}

static char *trim(char *s)
{
    while (*s && isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Appends src (len bytes) to out at *pos, keeping room for the terminator(s); cuts at a UTF-8 character boundary.
 * Returns 0 when it did not fit entirely. */
static int put(char *out, DWORD size, DWORD *pos, const char *src, size_t len, DWORD reserve)
{
    DWORD room = size > *pos + reserve ? size - *pos - reserve : 0;
    int whole = len <= room;
    if (!whole) {
        len = room;
        while (len > 0 && ((unsigned char)src[len] & 0xC0) == 0x80) len--;
    }
    memcpy(out + *pos, src, len);
    *pos += (DWORD)len;
    return whole;
}

static FILE *open_ini(const char *path)
{
    if (!path) return NULL;
    char *p = strdup(path);
    if (!p) return NULL;
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    const char *q = p;
    if (isalpha((unsigned char)q[0]) && q[1] == ':') q += 2;
    FILE *f = fopen(q, "r");
    free(p);
    return f;
}

static DWORD copy_default(const char *def, char *out, DWORD size)
{
    DWORD pos = 0;
    char *d = strdup(def ? def : "");
    if (!d) { out[0] = 0; return 0; }
    char *e = d + strlen(d);
    while (e > d && e[-1] == ' ') *--e = 0;          /* Windows drops trailing blanks of the default */
    put(out, size, &pos, d, strlen(d), 1);
    out[pos] = 0;
    free(d);
    return pos;
}

static DWORD profile_string(const char *section, const char *key, const char *def, char *out, DWORD size,
                            const char *file)
{
    if (!out || size == 0) return 0;
    FILE *f = open_ini(file);
    if (!f) {
        if (!section || !key) { out[0] = 0; if (size > 1) out[1] = 0; return 0; }
        return copy_default(def, out, size);
    }
    char line[8192];
    int in_section = 0, first = 1;
    DWORD pos = 0;
    int listing = !section || !key, truncated = 0;
    while (fgets(line, sizeof line, f)) {
        char *s = line;
        if (first && (unsigned char)s[0] == 0xEF && (unsigned char)s[1] == 0xBB && (unsigned char)s[2] == 0xBF) s += 3;
        first = 0;
        s = trim(s);
        if (*s == 0 || *s == ';') continue;
        if (*s == '[') {
            char *end = strchr(s, ']');
            if (end) *end = 0;
            char *name = trim(s + 1);
            if (!section) {                               /* list section names, each NUL-terminated */
                if (!truncated) { truncated = !put(out, size, &pos, name, strlen(name) + 1, 2); }
                continue;
            }
            in_section = strcasecmp(name, section) == 0;
            continue;
        }
        if (!section || !in_section) continue;
        char *eq = strchr(s, '=');
        if (!eq) continue;
        *eq = 0;
        char *k = trim(s), *v = trim(eq + 1);
        if (!key) {                                       /* list key names of the section */
            if (!truncated) { truncated = !put(out, size, &pos, k, strlen(k) + 1, 2); }
            continue;
        }
        if (strcasecmp(k, key) != 0) continue;
        size_t n = strlen(v);
        if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v[n - 1] = 0; v++; n -= 2; }
        put(out, size, &pos, v, n, 1);
        out[pos] = 0;
        fclose(f);
        return pos;
    }
    fclose(f);
    if (listing) {
        out[pos] = 0;                                      /* list ends with a second NUL */
        if (pos + 1 < size) out[pos + 1] = 0;
        return truncated && size >= 2 ? size - 2 : pos;
    }
    return copy_default(def, out, size);
}

DWORD GetPrivateProfileString(const char *section, const char *key, const char *def, char *out, DWORD size,
                              const char *file)
{
    return profile_string(section, key, def, out, size, file);
}

DWORD GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *out, DWORD size,
                               const char *file)
{
    return profile_string(section, key, def, out, size, file);
}
