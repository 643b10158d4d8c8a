/* Stand-in for the two profile functions of Windows' kernel32 that 002's OparateIni calls through
 * P/Invoke, GetPrivateProfileStringA and WritePrivateProfileStringA, so that OparateIni runs as it
 * is under Mono on Linux. Built by stubs/kernel32/kernel32.targets into libkernel32.so, which Mono
 * finds beside the program for DllImport("kernel32"). Strings arrive as UTF-8 (Mono's Ansi).
 * Sections and keys match without regard to case; values are trimmed; ';' and '#' start comments. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

/* The whole file, NUL-terminated, or NULL when it can't be read. */
static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    if (buf && fread(buf, 1, *len, f) != (size_t)*len) { free(buf); buf = NULL; }
    if (buf) buf[*len] = '\0';
    fclose(f);
    return buf;
}

/* Looks at one line: 1 when it opens a section (its name in *name), 2 when it is key=value (the key
 * in *name, the value in *value), 0 otherwise. Works on a copy the caller owns. */
static int parse_line(char *line, char **name, char **value)
{
    char *s = trim(line), *p;
    if (*s == '[' && (p = strchr(s, ']')) != NULL) { *p = '\0'; *name = trim(s + 1); return 1; }
    if (*s == ';' || *s == '#' || (p = strchr(s, '=')) == NULL) return 0;
    *p = '\0';
    *name = trim(s);
    *value = trim(p + 1);
    return 2;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *ret, int size, const char *path)
{
    long len = 0;
    char *text = read_file(path, &len), *line, *save = NULL, *name, *value;
    const char *found = NULL;
    int in_section = 0, kind;
    size_t n;
    if (text)
    {
        for (line = strtok_r(text, "\r\n", &save); line && !found; line = strtok_r(NULL, "\r\n", &save))
        {
            kind = parse_line(line, &name, &value);
            if (kind == 1) in_section = strcasecmp(name, section) == 0;
            else if (kind == 2 && in_section && strcasecmp(name, key) == 0) found = value;
        }
    }
    if (!found) found = def ? def : "";
    n = strlen(found);
    if (size <= 0) { free(text); return 0; }
    if (n > (size_t)size - 1) n = size - 1;
    memcpy(ret, found, n);
    ret[n] = '\0';
    free(text);
    return (long)n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    long len = 0;
    char *text = read_file(path, &len), *copy, *name, *value, *start, *end;
    FILE *f;
    int in_section = 0, kind;
    long at = -1, section_end = -1, line_end = -1, pos;
    if (!text) { text = calloc(1, 1); len = 0; }
    /* Find the key's line (replaced) or the end of the section's last line (insertion point). */
    for (start = text; *start; start = end)
    {
        end = start + strcspn(start, "\n");
        if (*end) end++;
        copy = strndup(start, end - start);
        kind = parse_line(copy, &name, &value);
        if (kind == 1) in_section = strcasecmp(name, section) == 0;
        if (in_section)
        {
            section_end = end - text;
            if (kind == 2 && strcasecmp(name, key) == 0) { at = start - text; line_end = end - text; }
        }
        free(copy);
        if (at >= 0) break;
    }
    f = fopen(path, "wb");
    if (!f) { free(text); return 0; }
    if (at >= 0)
    {
        fwrite(text, 1, at, f);
        fprintf(f, "%s=%s\n", key, val ? val : "");
        fwrite(text + line_end, 1, len - line_end, f);
    }
    else if (section_end >= 0)
    {
        pos = section_end;
        fwrite(text, 1, pos, f);
        if (pos > 0 && text[pos - 1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, val ? val : "");
        fwrite(text + pos, 1, len - pos, f);
    }
    else
    {
        fwrite(text, 1, len, f);
        if (len > 0 && text[len - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, val ? val : "");
    }
    free(text);
    return fclose(f) == 0 ? 1 : 0;
}
