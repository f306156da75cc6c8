/* Stand-in for the LIS vendor's client DLL ZhifangLisIntf.dll (mapped by Mono <dllmap> to libZhifangLisIntf.so).
 *   QueryJyResult(brid00, zyh000, ghh000)  would open the vendor's lab-result viewer for a patient; here it appends
 *                                          one line recording the call to ZhifangLisIntf.log in the directory named by
 *                                          the env var ZHIFANGLISINTF_LOGDIR, else the current directory, and
 *                                          returns TRUE.
 * Caller: src/FrmMain.cs (QueryJybg1, menu 检验结果查询). Strings arrive as UTF-8 (ANSI under Mono). */
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>

int QueryJyResult(const char *brid00, const char *zyh000, const char *ghh000)
{
    const char *dir = getenv("ZHIFANGLISINTF_LOGDIR");
    char path[4096];
    snprintf(path, sizeof path, "%s%sZhifangLisIntf.log", dir && *dir ? dir : "", dir && *dir ? "/" : "");
    FILE *f = fopen(path, "a");
    if (f) {
        char stamp[32];
        time_t t = time(NULL);
        strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&t));
        fprintf(f, "%s pid %d QueryJyResult brid00=\"%s\" zyh000=\"%s\" ghh000=\"%s\"\n", stamp, (int)getpid(),
                brid00 ? brid00 : "(null)", zyh000 ? zyh000 : "(null)", ghh000 ? ghh000 : "(null)");
        fclose(f);
    }
    return 1;
}
