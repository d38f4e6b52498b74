/* Stand-in for the Windows calls on the program's non-UI path (kernel32, gdi32), mapped by the
 * <dllmap> entries of the program's .config under Mono:
 * GetPrivateProfileString / WritePrivateProfileString read and write ini files, with sections and
 * keys matched without regard to case as Windows does; WriteProfileString, AddFontResource and
 * SetLocalTime change nothing here (the machine's clock stays as it is). The program's threads
 * read and write the ini file at the same time (as Windows allows): the calls take one lock, and
 * a write replaces the file whole (a new file renamed over it), so no reader sees it half written. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <pthread.h>

static pthread_mutex_t ini_lock = PTHREAD_MUTEX_INITIALIZER;

#define MAXLINES 4096
#define MAXLINE 4096

static void unix_path(const char *in, char *out, size_t n)
{
    size_t i;
    for (i = 0; in[i] && i + 1 < n; i++) out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = 0;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the file into lines; returns the count or -1. */
static int read_lines(const char *file, char **lines)
{
    char buf[MAXLINE];
    int n = 0;
    FILE *f = fopen(file, "r");
    if (!f) return -1;
    while (n < MAXLINES && fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        lines[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

/* 1 when line is the header of section, 0 for another header, -1 when not a header. */
static int section_of(const char *line, const char *section)
{
    char buf[MAXLINE], *s, *end;
    strncpy(buf, line, sizeof buf - 1);
    buf[sizeof buf - 1] = 0;
    s = trim(buf);
    if (*s != '[') return -1;
    end = strchr(s, ']');
    if (!end) return -1;
    *end = 0;
    return strcasecmp(trim(s + 1), section) == 0;
}

/* The value when line is "key=value" for key, else NULL. */
static char *value_of(char *line, const char *key, char *buf)
{
    char *eq;
    strncpy(buf, line, MAXLINE - 1);
    buf[MAXLINE - 1] = 0;
    eq = strchr(buf, '=');
    if (!eq) return NULL;
    *eq = 0;
    return strcasecmp(trim(buf), key) == 0 ? trim(eq + 1) : NULL;
}

static int get_string(const char *section, const char *key, const char *def, char *ret, int size, const char *path);

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    int n;
    pthread_mutex_lock(&ini_lock);
    n = get_string(section, key, def, ret, size, path);
    pthread_mutex_unlock(&ini_lock);
    return n;
}

static int get_string(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char file[1024], buf[MAXLINE], *lines[MAXLINES], *found = NULL;
    int n, i, in = 0;
    if (!ret || size <= 0) return 0;
    unix_path(path, file, sizeof file);
    n = read_lines(file, lines);
    for (i = 0; i < n; i++) {
        int h = section_of(lines[i], section);
        if (h >= 0) in = h;
        else if (in && !found && key) {
            char *v = value_of(lines[i], key, buf);
            if (v) found = v;
        }
        if (found) break;
    }
    snprintf(ret, size, "%s", found ? found : (def ? def : ""));
    for (i = 0; i < n; i++) free(lines[i]);
    return (int)strlen(ret);
}

static long write_string(const char *section, const char *key, const char *value, const char *path);

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    long r;
    pthread_mutex_lock(&ini_lock);
    r = write_string(section, key, value, path);
    pthread_mutex_unlock(&ini_lock);
    return r;
}

static long write_string(const char *section, const char *key, const char *value, const char *path)
{
    char file[1024], tmp[1100], buf[MAXLINE], *lines[MAXLINES];
    int n, i, in = 0, seen = 0, done = 0;
    FILE *f;
    unix_path(path, file, sizeof file);
    n = read_lines(file, lines);
    if (n < 0) n = 0;
    snprintf(tmp, sizeof tmp, "%s.tmp", file);
    f = fopen(tmp, "w");
    if (!f) return 0;
    for (i = 0; i < n; i++) {
        int h = section_of(lines[i], section);
        if (h >= 0) {
            if (in && !done && key && value) { fprintf(f, "%s=%s\n", key, value); done = 1; }
            in = h;
            seen |= h;
            if (h && !key) continue;
        } else if (in) {
            if (!key) continue;
            if (value_of(lines[i], key, buf)) {
                if (value && !done) fprintf(f, "%s=%s\n", key, value);
                done = 1;
                continue;
            }
        }
        fprintf(f, "%s\n", lines[i]);
    }
    if (key && value && !done) {
        if (!seen) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    rename(tmp, file);
    for (i = 0; i < n; i++) free(lines[i]);
    return 1;
}

int WriteProfileString(const char *section, const char *key, const char *value) { return 1; }

int AddFontResource(const char *file) { return 1; }

int SetLocalTime(const void *time) { return 1; }
