/*
 * Replaces the kernel32.dll functions that Win32Wrapper and Program.cs import: the INI file
 * functions (GetPrivateProfileString, WritePrivateProfileString, GetPrivateProfileSection),
 * GetDriveType and AttachConsole.
 *
 * Mono maps every kernel32.dll import to its own executable, so this library is found only when
 * it is loaded with LD_PRELOAD. The imports are ANSI: Mono looks up the plain name first, so the
 * functions carry the plain names, and strings arrive as UTF-8.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define DRIVE_NO_ROOT_DIR 1
#define DRIVE_FIXED 3

/* An INI file in memory: its lines, each without its line end. */
typedef struct
{
    char **lines;
    int count;
    const char *eol;
} ini_t;

static void ini_load(ini_t *ini, const char *file)
{
    FILE *f = fopen(file, "rb");
    char *text = NULL, *p;
    size_t size = 0;

    ini->lines = NULL;
    ini->count = 0;
    ini->eol = "\r\n";
    if (f)
    {
        size_t n;
        char block[4096];
        while ((n = fread(block, 1, sizeof(block), f)) > 0)
        {
            text = realloc(text, size + n + 1);
            memcpy(text + size, block, n);
            size += n;
        }
        fclose(f);
    }
    if (!text)
        return;
    text[size] = '\0';
    /* Lines keep the line end the file already uses; a new file gets the Windows one. */
    p = strchr(text, '\n');
    if (p && (p == text || p[-1] != '\r'))
        ini->eol = "\n";
    for (p = text; *p; )
    {
        char *end = strchr(p, '\n');
        size_t len = end ? (size_t)(end - p) : strlen(p);
        char *line = malloc(len + 1);
        memcpy(line, p, len);
        line[len] = '\0';
        if (len > 0 && line[len - 1] == '\r')
            line[len - 1] = '\0';
        ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(char *));
        ini->lines[ini->count++] = line;
        p += len + (end ? 1 : 0);
    }
    free(text);
}

static int ini_save(ini_t *ini, const char *file)
{
    FILE *f = fopen(file, "wb");
    int i;

    if (!f)
        return 0;
    for (i = 0; i < ini->count; i++)
        fprintf(f, "%s%s", ini->lines[i], ini->eol);
    return fclose(f) == 0;
}

static void ini_free(ini_t *ini)
{
    int i;
    for (i = 0; i < ini->count; i++)
        free(ini->lines[i]);
    free(ini->lines);
}

static void ini_insert(ini_t *ini, int at, const char *text)
{
    ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(char *));
    memmove(ini->lines + at + 1, ini->lines + at, (ini->count - at) * sizeof(char *));
    ini->lines[at] = strdup(text);
    ini->count++;
}

/* Start and length of the n bytes at s without the blanks around them. */
static const char *trim_n(const char *s, size_t n, size_t *len)
{
    const char *e = s + n;
    while (s < e && isspace((unsigned char)*s))
        s++;
    while (e > s && isspace((unsigned char)e[-1]))
        e--;
    *len = (size_t)(e - s);
    return s;
}

static const char *trim(const char *s, size_t *len)
{
    return trim_n(s, strlen(s), len);
}

/* Whether the line is the header of the section, whatever its case. */
static int is_section(const char *line, const char *section)
{
    size_t len;
    const char *s = trim(line, &len), *close;
    if (len == 0 || *s != '[' || !(close = memchr(s, ']', len)))
        return 0;
    s = trim_n(s + 1, (size_t)(close - s - 1), &len);
    return section && len == strlen(section) && strncasecmp(s, section, len) == 0;
}

static int is_header(const char *line)
{
    size_t len;
    const char *s = trim(line, &len);
    return len > 0 && *s == '[';
}

/* The line of the section's header, or -1. */
static int find_section(ini_t *ini, const char *section)
{
    int i;
    for (i = 0; i < ini->count; i++)
        if (is_section(ini->lines[i], section))
            return i;
    return -1;
}

/* The line of the key within the section that starts after line sec, or -1; the value's start
   goes to *value. */
static int find_key(ini_t *ini, int sec, const char *key, const char **value)
{
    int i;
    for (i = sec + 1; i < ini->count && !is_header(ini->lines[i]); i++)
    {
        const char *eq = strchr(ini->lines[i], '=');
        size_t len;
        const char *name;
        if (!eq)
            continue;
        name = trim_n(ini->lines[i], (size_t)(eq - ini->lines[i]), &len);
        if (*name != ';' && len == strlen(key) && strncasecmp(name, key, len) == 0)
        {
            *value = eq + 1;
            return i;
        }
    }
    return -1;
}

/* Copies len bytes of text to buf of size bytes, cutting as Windows does; returns the count. */
static unsigned copy_out(char *buf, unsigned size, const char *text, size_t len)
{
    if (size == 0)
        return 0;
    if (len > size - 1)
        len = size - 1;
    memcpy(buf, text, len);
    buf[len] = '\0';
    return (unsigned)len;
}

/* Adds an item to a list of NUL-terminated items that ends with another NUL. A list that does not
   fit in size bytes is cut, and its count becomes size - 2, as Windows answers; returns 0 then. */
static int list_add(char *buf, unsigned size, unsigned *n, const char *item, size_t len)
{
    if (*n + len + 2 > size)
    {
        memcpy(buf + *n, item, size - 2 - *n);
        *n = size - 2;
        return 0;
    }
    memcpy(buf + *n, item, len);
    *n += (unsigned)len;
    buf[(*n)++] = '\0';
    return 1;
}

static unsigned list_end(char *buf, unsigned size, unsigned n)
{
    buf[n] = '\0';
    if (n + 1 < size)
        buf[n + 1] = '\0';
    return n;
}

/* Without a section, the names of all sections; without a key, the names of the section's keys. */
static unsigned list_names(ini_t *ini, const char *section, char *buf, unsigned size)
{
    unsigned n = 0;
    int sec = section ? find_section(ini, section) : -1, i;

    if (size < 2 || (section && sec < 0))
        return size ? list_end(buf, size, 0) : 0;
    for (i = sec + 1; i < ini->count && (!section || !is_header(ini->lines[i])); i++)
    {
        size_t len;
        const char *s = trim(ini->lines[i], &len), *end;
        if (!section && len > 0 && *s == '[' && (end = memchr(s, ']', len)))
            s = trim_n(s + 1, (size_t)(end - s - 1), &len);
        else if (section && (end = memchr(s, '=', len)) && *s != ';')
            s = trim_n(s, (size_t)(end - s), &len);
        else
            continue;
        if (!list_add(buf, size, &n, s, len))
            break;
    }
    return list_end(buf, size, n);
}

unsigned GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *buf, unsigned size, const char *file)
{
    ini_t ini;
    const char *value = NULL;
    size_t len;
    unsigned n;
    int sec;

    ini_load(&ini, file);
    if (!section || !key)
    {
        n = list_names(&ini, section, buf, size);
        ini_free(&ini);
        return n;
    }
    sec = find_section(&ini, section);
    if (sec >= 0)
        find_key(&ini, sec, key, &value);
    if (value)
    {
        value = trim(value, &len);
        /* A value in matching quotes is given without them. */
        if (len >= 2 && (*value == '"' || *value == '\'') && value[len - 1] == *value)
        {
            value++;
            len -= 2;
        }
    }
    else
    {
        /* Windows drops the trailing blanks of the default. */
        value = def ? def : "";
        len = strlen(value);
        while (len > 0 && value[len - 1] == ' ')
            len--;
    }
    n = copy_out(buf, size, value, len);
    ini_free(&ini);
    return n;
}

static void ini_remove(ini_t *ini, int at, int count)
{
    int i;
    for (i = at; i < at + count; i++)
        free(ini->lines[i]);
    memmove(ini->lines + at, ini->lines + at + count, (ini->count - at - count) * sizeof(char *));
    ini->count -= count;
}

/* Without a key the section goes; without a value the key goes. */
int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *file)
{
    ini_t ini;
    const char *old;
    char *line;
    size_t len;
    int sec, at, end, ok;

    if (!section)
        return 0;
    ini_load(&ini, file);
    sec = find_section(&ini, section);
    for (end = sec + 1; sec >= 0 && end < ini.count && !is_header(ini.lines[end]); end++)
        ;
    at = sec >= 0 && key ? find_key(&ini, sec, key, &old) : -1;
    if (!key || !value)
    {
        if (!key ? sec < 0 : at < 0)
        {
            ini_free(&ini);
            return 1;
        }
        if (!key)
            ini_remove(&ini, sec, end - sec);
        else
            ini_remove(&ini, at, 1);
    }
    else if (at >= 0)
    {
        /* The key keeps the spelling it has in the file. */
        const char *name = trim_n(ini.lines[at], (size_t)(old - 1 - ini.lines[at]), &len);
        line = malloc(len + strlen(value) + 2);
        sprintf(line, "%.*s=%s", (int)len, name, value);
        free(ini.lines[at]);
        ini.lines[at] = line;
    }
    else
    {
        if (sec < 0)
        {
            line = malloc(strlen(section) + 3);
            sprintf(line, "[%s]", section);
            ini_insert(&ini, ini.count, line);
            free(line);
            sec = ini.count - 1;
            end = ini.count;
        }
        /* A new key goes after the last line of its section that is not blank. */
        while (end > sec + 1 && (trim(ini.lines[end - 1], &len), len == 0))
            end--;
        line = malloc(strlen(key) + strlen(value) + 2);
        sprintf(line, "%s=%s", key, value);
        ini_insert(&ini, end, line);
        free(line);
    }
    ok = ini_save(&ini, file);
    ini_free(&ini);
    return ok;
}

unsigned GetPrivateProfileSection(const char *section, char *buf, unsigned size, const char *file)
{
    ini_t ini;
    unsigned n = 0;
    int sec, i;

    if (size < 2)
        return 0;
    ini_load(&ini, file);
    sec = find_section(&ini, section);
    /* Each line of the section, comments and blank lines left out. */
    for (i = sec + 1; sec >= 0 && i < ini.count && !is_header(ini.lines[i]); i++)
    {
        size_t len;
        const char *s = trim(ini.lines[i], &len);
        if (len > 0 && *s != ';' && !list_add(buf, size, &n, s, len))
            break;
    }
    list_end(buf, size, n);
    ini_free(&ini);
    return n;
}

/* Linux has one root, "/", a fixed disk. Drive letters stand for nothing here, so "C:\" is no
   root, as Windows answers for a letter that has no drive; so is any path that is no root. */
unsigned GetDriveType(const char *root)
{
    if (!root || strcmp(root, "/") == 0)
        return DRIVE_FIXED;
    return DRIVE_NO_ROOT_DIR;
}

/* The process already writes to the standard output of the shell that started it. */
int AttachConsole(int pid)
{
    (void)pid;
    return 1;
}
