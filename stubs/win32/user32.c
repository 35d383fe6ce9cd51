/*
 * Replaces the user32.dll functions that Win32Wrapper imports: FindWindow, PostMessage,
 * SetForegroundWindow, GetForegroundWindow, GetWindowThreadProcessId, GetWindowPlacement,
 * SetWindowPlacement and GetShellWindow.
 *
 * The only windows here are those of the stand-in programs. Each one that has a window writes the
 * file $EM_STUB_WINDOWS/<pid> holding two lines, its class and its title, and removes it when it
 * exits; it exits on SIGTERM. A window's handle is its program's pid. The foreground window and
 * the placements set are kept in the same folder ("foreground", "<pid>.placement"). Calls that act
 * on a window write one line to the stand-in log, $EM_STUB_LOG.
 */
#include <dirent.h>
#include <fcntl.h>
#include <signal.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define WM_CLOSE 0x0010

typedef struct
{
    int length;
    int flags;
    int showCmd;
    int ptMinPosition[2];
    int ptMaxPosition[2];
    int rcNormalPosition[4];
} WINDOWPLACEMENT;

static void log_line(const char *format, ...)
{
    const char *log = getenv("EM_STUB_LOG");
    char line[1024];
    va_list args;
    int fd, n;

    if (!log)
        return;
    va_start(args, format);
    n = vsnprintf(line, sizeof(line) - 1, format, args);
    va_end(args);
    if (n < 0)
        return;
    if (n > (int)sizeof(line) - 2)
        n = (int)sizeof(line) - 2;
    line[n++] = '\n';
    fd = open(log, O_WRONLY | O_APPEND | O_CREAT, 0644);
    if (fd >= 0)
    {
        (void)!write(fd, line, n);
        close(fd);
    }
}

/* The path of a file in the windows folder; NULL when there is no such folder. */
static const char *window_file(char *path, size_t size, long pid, const char *suffix)
{
    const char *dir = getenv("EM_STUB_WINDOWS");
    if (!dir)
        return NULL;
    if (pid)
        snprintf(path, size, "%s/%ld%s", dir, pid, suffix);
    else
        snprintf(path, size, "%s/%s", dir, suffix);
    return path;
}

/* Reads the class and title of window h; returns 0 when there is no such window, or its program
   has gone without removing its file. */
static int read_window(long h, char *cls, char *title, size_t size)
{
    char path[4096];
    FILE *f;

    if (h <= 0 || kill((pid_t)h, 0) != 0 || !window_file(path, sizeof(path), h, "") || !(f = fopen(path, "r")))
        return 0;
    cls[0] = title[0] = '\0';
    if (fgets(cls, (int)size, f))
        cls[strcspn(cls, "\r\n")] = '\0';
    if (fgets(title, (int)size, f))
        title[strcspn(title, "\r\n")] = '\0';
    fclose(f);
    return 1;
}

static int window_exists(long h)
{
    char cls[1024], title[1024];
    return read_window(h, cls, title, sizeof(cls));
}

/* NULL matches every class or title; otherwise they compare whatever their case, as on Windows.
   The first window found wins. */
void *FindWindow(const char *cls, const char *title)
{
    const char *dir = getenv("EM_STUB_WINDOWS");
    struct dirent *entry;
    DIR *list;
    long found = 0;

    if (!dir || !(list = opendir(dir)))
        return NULL;
    while (!found && (entry = readdir(list)))
    {
        char c[1024], t[1024], *end;
        long pid = strtol(entry->d_name, &end, 10);
        if (*end != '\0' || !read_window(pid, c, t, sizeof(c)))
            continue;
        if ((!cls || strcasecmp(cls, c) == 0) && (!title || strcasecmp(title, t) == 0))
            found = pid;
    }
    closedir(list);
    return (void *)found;
}

/* WM_CLOSE ends the window's program; other messages are accepted and have no effect. */
int PostMessage(void *hwnd, unsigned msg, void *wparam, void *lparam)
{
    long h = (long)hwnd;
    (void)wparam;
    (void)lparam;
    if (!window_exists(h))
        return 0;
    log_line("user32 PostMessage %ld 0x%04x", h, msg);
    if (msg == WM_CLOSE)
        kill((pid_t)h, SIGTERM);
    return 1;
}

int SetForegroundWindow(void *hwnd)
{
    long h = (long)hwnd;
    char path[4096];
    FILE *f;

    if (!window_exists(h) || !window_file(path, sizeof(path), 0, "foreground") || !(f = fopen(path, "w")))
        return 0;
    fprintf(f, "%ld\n", h);
    fclose(f);
    log_line("user32 SetForegroundWindow %ld", h);
    return 1;
}

/* No window of this program is known here, so only a stand-in window set to the foreground,
   while it is still there, is answered. */
void *GetForegroundWindow(void)
{
    char path[4096];
    long h = 0;
    FILE *f;

    if (!window_file(path, sizeof(path), 0, "foreground") || !(f = fopen(path, "r")))
        return NULL;
    if (fscanf(f, "%ld", &h) != 1)
        h = 0;
    fclose(f);
    return window_exists(h) ? (void *)h : NULL;
}

/* A stand-in program has one thread, whose id is its pid. */
unsigned GetWindowThreadProcessId(void *hwnd, unsigned *pid)
{
    long h = (long)hwnd;
    if (!window_exists(h))
        return 0;
    if (pid)
        *pid = (unsigned)h;
    return (unsigned)h;
}

/* A window that no call has placed is shown normally. */
int GetWindowPlacement(void *hwnd, WINDOWPLACEMENT *wp)
{
    long h = (long)hwnd;
    char path[4096];
    FILE *f;

    if (!window_exists(h))
        return 0;
    memset(wp, 0, sizeof(*wp));
    wp->length = sizeof(*wp);
    wp->showCmd = 1;
    if (window_file(path, sizeof(path), h, ".placement") && (f = fopen(path, "rb")))
    {
        if (fread(wp, sizeof(*wp), 1, f) != 1)
            wp->showCmd = 1;
        fclose(f);
    }
    return 1;
}

int SetWindowPlacement(void *hwnd, const WINDOWPLACEMENT *wp)
{
    long h = (long)hwnd;
    char path[4096];
    FILE *f;

    if (!window_exists(h) || !window_file(path, sizeof(path), h, ".placement") || !(f = fopen(path, "wb")))
        return 0;
    fwrite(wp, sizeof(*wp), 1, f);
    fclose(f);
    log_line("user32 SetWindowPlacement %ld %d", h, wp->showCmd);
    return 1;
}

/* There is no desktop shell here. */
void *GetShellWindow(void)
{
    return NULL;
}
