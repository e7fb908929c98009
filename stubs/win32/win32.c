/* Stand-in for the Windows DLLs the program calls through P/Invoke (winmm sndPlaySound,
   kernel32 GetSystemDefaultLCID/SetLocaleInfo, shell32 ShellExecute, user32 AnimateWindow).
   Mono maps those DLL names to this library with <dllmap> in JALBELIO.exe.config. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/stat.h>

/* backslash paths from the program become slashes */
static void lujing(const char *s, char *out, size_t n)
{
    size_t i;
    for (i = 0; s && s[i] && i + 1 < n; i++)
        out[i] = s[i] == '\\' ? '/' : s[i];
    out[i] = 0;
}

/* winmm: plays nothing; checks the wav file and reports it */
int sndPlaySound(const char *file, unsigned int flags)
{
    char p[4096];
    struct stat st;
    lujing(file, p, sizeof p);
    if (stat(p, &st) != 0) {
        fprintf(stderr, "sndPlaySound: %s not found\n", p);
        return 0;
    }
    fprintf(stderr, "sndPlaySound: %s (%ld bytes, flags %u)\n", p, (long)st.st_size, flags);
    return 1;
}

/* kernel32: the locale is the process's own; 0x0804 is zh-CN */
int GetSystemDefaultLCID(void)
{
    return 0x0804;
}

int SetLocaleInfo(int lcid, int type, const char *data)
{
    fprintf(stderr, "SetLocaleInfo: lcid 0x%04x type 0x%x = %s\n", lcid, type, data ? data : "");
    return 1;
}

/* shell32: "calc.exe" starts a calculator found on PATH, anything else is opened with xdg-open */
static int zhaodao(const char *name)
{
    char cmd[512];
    snprintf(cmd, sizeof cmd, "command -v %s >/dev/null 2>&1", name);
    return system(cmd) == 0;
}

void *ShellExecute(void *hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    static const char *calcs[] = { "gnome-calculator", "kcalc", "galculator", "mate-calc", "xcalc", 0 };
    char p[4096];
    const char *base, *prog = 0;
    int i;
    pid_t pid;
    lujing(file, p, sizeof p);
    base = strrchr(p, '/') ? strrchr(p, '/') + 1 : p;
    if (strcasecmp(base, "calc.exe") == 0 || strcasecmp(base, "calc") == 0) {
        for (i = 0; calcs[i]; i++)
            if (zhaodao(calcs[i])) { prog = calcs[i]; break; }
        if (!prog) {
            fprintf(stderr, "ShellExecute: %s %s: no calculator installed\n", op ? op : "", p);
            return (void *)2;
        }
    } else if (access(p, F_OK) == 0 && zhaodao("xdg-open")) {
        prog = "xdg-open";
    } else {
        fprintf(stderr, "ShellExecute: %s %s: cannot open\n", op ? op : "", p);
        return (void *)2;
    }
    fprintf(stderr, "ShellExecute: %s %s -> %s\n", op ? op : "", p, prog);
    pid = fork();
    if (pid == 0) {
        setsid();
        if (strcmp(prog, "xdg-open") == 0)
            execlp(prog, prog, p, (char *)0);
        else
            execlp(prog, prog, (char *)0);
        _exit(127);
    }
    return pid > 0 ? (void *)42 : (void *)31;
}

/* user32: no animation; the window is shown as it is */
int AnimateWindow(void *hwnd, unsigned int time, unsigned int flags)
{
    return 1;
}
