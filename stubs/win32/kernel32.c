/*
 * Stand-in for three Windows kernel32 functions that Inifile calls through P/Invoke:
 * GetPrivateProfileString, GetPrivateProfileInt and WritePrivateProfileString.
 * Linux has no such functions; Mono's dllmap sends kernel32.dll / KERNEL32.DLL here.
 * They read and write INI files as the Windows ones do: section and key names are
 * case-insensitive, the default is returned when a key is absent, a write creates the
 * file and the section when missing and keeps every other line. A '\' in a path is a separator.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN 4096

/* The Windows path with '/' for '\\'. */
static const char *unix_path(const char *file)
{
    static __thread char path[4096];
    char *p;
    snprintf(path, sizeof path, "%s", file);
    for (p = path; *p; p++) if (*p == '\\') *p = '/';
    return path;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Returns the section name if the line is "[name]", else NULL (line is modified). */
static char *section_of(char *line)
{
    char *s = trim(line), *close;
    if (*s != '[') return NULL;
    close = strchr(s, ']');
    if (!close) return NULL;
    *close = '\0';
    return trim(s + 1);
}

/* Finds key in section; copies its value into out (size n). Returns 1 when found. */
static int find_value(const char *app, const char *key, const char *file, char *out, size_t n)
{
    char line[LINE_MAX_LEN], copy[LINE_MAX_LEN];
    int in_section = 0, found = 0;
    FILE *f = fopen(unix_path(file), "r");
    if (!f) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        char *name, *eq;
        strcpy(copy, line);
        if ((name = section_of(copy)) != NULL) {
            in_section = strcasecmp(name, app) == 0;
            continue;
        }
        if (!in_section || (eq = strchr(line, '=')) == NULL) continue;
        *eq = '\0';
        if (strcasecmp(trim(line), key) == 0) {
            char *val = trim(eq + 1);
            size_t len = strlen(val);
            if (len >= 2 && (val[0] == '"' || val[0] == '\'') && val[len - 1] == val[0]) {
                val[len - 1] = '\0';
                val++;
            }
            snprintf(out, n, "%s", val);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char value[LINE_MAX_LEN];
    if (size == 0) return 0;
    if (!find_value(app, key, file, value, sizeof value)) {
        snprintf(value, sizeof value, "%s", def ? def : "");
        strcpy(value, trim(value));
    }
    snprintf(ret, size, "%s", value);
    return (unsigned int)strlen(ret);
}

unsigned int GetPrivateProfileInt(const char *app, const char *key, int def, const char *file)
{
    char value[LINE_MAX_LEN];
    if (!find_value(app, key, file, value, sizeof value)) return (unsigned int)def;
    return (unsigned int)strtol(value, NULL, 10);
}

int WritePrivateProfileString(const char *app, const char *key, const char *val, const char *file)
{
    char line[LINE_MAX_LEN], copy[LINE_MAX_LEN], tmp[4096];
    int in_section = 0, done = 0;
    FILE *in, *out;
    file = unix_path(file);
    in = fopen(file, "r");
    snprintf(tmp, sizeof tmp, "%s.tmp", file);
    out = fopen(tmp, "w");
    if (!out) {
        if (in) fclose(in);
        return 0;
    }
    while (in && fgets(line, sizeof line, in)) {
        char *name, *eq;
        strcpy(copy, line);
        if ((name = section_of(copy)) != NULL) {
            if (in_section && !done) {
                fprintf(out, "%s=%s\n", key, val);
                done = 1;
            }
            in_section = strcasecmp(name, app) == 0;
        } else if (in_section && !done && (eq = strchr(copy, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(copy), key) == 0) {
                fprintf(out, "%s=%s\n", key, val);
                done = 1;
                continue;
            }
        }
        fputs(line, out);
        if (line[strlen(line) - 1] != '\n') fputc('\n', out);
    }
    if (!done) {
        if (!in_section) fprintf(out, "[%s]\n", app);
        fprintf(out, "%s=%s\n", key, val);
    }
    if (in) fclose(in);
    fclose(out);
    return rename(tmp, file) == 0;
}
