/*
 * Stand-in for kernel32's private-profile functions, the two that IniFile.cs (class ini) calls
 * through DllImport("kernel32"): WritePrivateProfileString and GetPrivateProfileString. Mono on
 * Linux has no kernel32; it loads this library as libkernel32.so from the folder of stock.exe.
 * The file is an INI file of [section] headers and key=value lines; section and key names
 * compare without regard to case. The path arrives with '\' as its separator, as on Windows.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* The whole file as one string, or NULL when it can't be read. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(n + 1);
    n = (long)fread(text, 1, n, f);
    text[n] = '\0';
    fclose(f);
    return text;
}

/* Next line of text from *pos, without its line end; NULL at the end of the text. */
static char *next_line(char **pos)
{
    char *line = *pos;
    if (!*line)
        return NULL;
    char *end = line + strcspn(line, "\n");
    *pos = *end ? end + 1 : end;
    *end = '\0';
    if (end > line && end[-1] == '\r')
        end[-1] = '\0';
    return line;
}

/* Section name of a "[name]" line, cut in place, or NULL for any other line. */
static char *section_of(char *line)
{
    char *close = strchr(line, ']');
    if (line[0] != '[' || !close)
        return NULL;
    *close = '\0';
    return line + 1;
}

/* Value of a "key=value" line when its key is the one asked for, else NULL. */
static const char *value_of(const char *line, const char *key)
{
    const char *eq = strchr(line, '=');
    size_t len = strlen(key);
    if (!eq || (size_t)(eq - line) != len || strncasecmp(line, key, len) != 0)
        return NULL;
    return eq + 1;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val,
                                  const char *filepath)
{
    char *path = unix_path(filepath);
    char *text = read_file(path);
    char empty[1] = "";
    /* The new text is written beside the file and then moved over it. */
    size_t n = strlen(path);
    char *tmp = malloc(n + 5);
    memcpy(tmp, path, n);
    memcpy(tmp + n, ".new", 5);
    FILE *out = fopen(tmp, "wb");
    int in_section = 0, done = 0, ok = 0;
    char *pos = text ? text : empty, *line;
    while (out && (line = next_line(&pos)))
    {
        char copy[strlen(line) + 1];
        strcpy(copy, line);
        char *name = section_of(copy);
        if (name && in_section && !done)
        {
            fprintf(out, "%s=%s\n", key, val);
            done = 1;
        }
        if (name)
            in_section = strcasecmp(name, section) == 0;
        else if (in_section && !done && value_of(line, key))
        {
            fprintf(out, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        fprintf(out, "%s\n", line);
    }
    if (out)
    {
        if (!done && !in_section)
            fprintf(out, "[%s]\n", section);
        if (!done)
            fprintf(out, "%s=%s\n", key, val);
        ok = fclose(out) == 0 && rename(tmp, path) == 0;
    }
    free(tmp);
    free(text);
    free(path);
    return ok;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retval, int size, const char *filepath)
{
    char *path = unix_path(filepath);
    char *text = read_file(path);
    const char *found = def ? def : "";
    int in_section = 0;
    char *pos = text, *line;
    while (text && (line = next_line(&pos)))
    {
        char *name = section_of(line);
        if (name)
            in_section = strcasecmp(name, section) == 0;
        else if (in_section && value_of(line, key))
        {
            found = value_of(line, key);
            break;
        }
    }
    int len = 0;
    if (size > 0)
    {
        len = (int)strlen(found);
        if (len > size - 1)
            len = size - 1;
        memcpy(retval, found, len);
        retval[len] = '\0';
    }
    free(text);
    free(path);
    return len;
}
