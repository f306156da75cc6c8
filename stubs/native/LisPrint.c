/* Stand-in for the LIS vendor's report print program (named in LisExePath.ini; menu 检验报告打印, V_FRONT_ZLGL_0018,
 * FrmMain.menuItem_Click). The real program prints a ward's lab reports; this one appends one line recording its
 * arguments and working directory to LisPrint.log in its working directory (the code sets it to the program's
 * folder) and exits 0. Built by build.sh as <outdir>/LisPrint/LisPrint.exe. */
#include <stdio.h>
#include <time.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char cwd[4096], stamp[32];
    time_t t = time(NULL);
    FILE *f = fopen("LisPrint.log", "a");
    if (!f) return 1;
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&t));
    fprintf(f, "%s pid %d cwd=\"%s\" argc=%d", stamp, (int)getpid(), getcwd(cwd, sizeof cwd) ? cwd : "?", argc - 1);
    for (int i = 1; i < argc; i++)
        fprintf(f, " arg%d=\"%s\"", i, argv[i]);
    fputc('\n', f);
    fclose(f);
    return 0;
}
