/*
 * Stand-in for kernel32.dll on Linux: only the two functions that CDMtrGuiProp calls,
 * GetPrivateProfileString and WritePrivateProfileString, doing plain INI file work.
 * The GUI's App.config maps kernel32.dll to this library (libkernel32.so) with a dllmap.
 * Sections are "[name]" lines, entries are "key=value" lines; names are compared without case.
 * Mono hands the strings over as UTF-8.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Cuts the white space at both ends of s, in place. */
static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* The section name of a "[name]" line (cut in place), or NULL for any other line. */
static char *section_of(char *line)
{
    char *s = trim(line), *close;
    if (*s != '[' || (close = strchr(s, ']')) == NULL) return NULL;
    *close = '\0';
    return trim(s + 1);
}

/* Whether a "key=value" line holds key (the line itself is left as it is). */
static int holds_key(const char *line, const char *key)
{
    char copy[4096], *eq;
    snprintf(copy, sizeof copy, "%s", line);
    if ((eq = strchr(copy, '=')) == NULL) return 0;
    *eq = '\0';
    return strcasecmp(trim(copy), key) == 0;
}

/* Copies the value of key in section into buf (at most size - 1 bytes), or def when there is none. */
uint32_t GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *buf, uint32_t size, const char *file)
{
    char line[4096], value[4096], *name;
    const char *result = def ? def : "";
    int inside = 0;
    size_t n;
    FILE *fp = fopen(file, "r");
    if (fp != NULL) {
        while (fgets(line, sizeof line, fp) != NULL) {
            char copy[4096];
            snprintf(copy, sizeof copy, "%s", line);
            if ((name = section_of(copy)) != NULL) {
                inside = strcasecmp(name, section) == 0;
            } else if (inside && holds_key(line, key)) {
                snprintf(value, sizeof value, "%s", strchr(line, '=') + 1);
                result = trim(value);
                break;
            }
        }
        fclose(fp);
    }
    if (size == 0) return 0;
    n = strlen(result);
    if (n > size - 1) n = size - 1;
    memcpy(buf, result, n);
    buf[n] = '\0';
    return (uint32_t)n;
}

/* Sets key to value in section, creating the file, section or key as needed.
 * A NULL key deletes the whole section; a NULL value deletes the key. Returns 0 on failure. */
uint32_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *text = NULL, *out, *line, *next, *name;
    long length = 0;
    size_t used = 0;
    int inside = 0, seen = 0, done = (key == NULL || value == NULL);
    FILE *fp = fopen(file, "r");
    if (fp != NULL) {
        fseek(fp, 0, SEEK_END);
        length = ftell(fp);
        fseek(fp, 0, SEEK_SET);
    }
    text = calloc(1, length + 1);
    out = malloc(length + strlen(section) + (key ? strlen(key) : 0) + (value ? strlen(value) : 0) + 16);
    if (text == NULL || out == NULL) {
        if (fp != NULL) fclose(fp);
        free(text);
        free(out);
        return 0;
    }
    if (fp != NULL) {
        length = (long)fread(text, 1, length, fp);
        text[length] = '\0';
        fclose(fp);
    }
    for (line = text; *line != '\0'; line = next) {
        char copy[4096];
        size_t len;
        next = strchr(line, '\n');
        next = next ? next + 1 : line + strlen(line);
        len = (size_t)(next - line);
        snprintf(copy, sizeof copy, "%.*s", (int)len, line);
        if ((name = section_of(copy)) != NULL) {
            if (inside && !done) {              /* the key goes at the end of its section */
                used += sprintf(out + used, "%s=%s\n", key, value);
                done = 1;
            }
            inside = strcasecmp(name, section) == 0;
            seen |= inside;
            if (inside && key == NULL) continue;
        } else if (inside) {
            if (key == NULL) continue;
            if (holds_key(copy, key)) {
                if (value != NULL && !done) used += sprintf(out + used, "%s=%s\n", key, value);
                done = 1;
                continue;
            }
        }
        memcpy(out + used, line, len);
        used += len;
        if (line[len - 1] != '\n') out[used++] = '\n';
    }
    if (!done) {
        if (!seen) used += sprintf(out + used, "[%s]\n", section);
        used += sprintf(out + used, "%s=%s\n", key, value);
    }
    fp = fopen(file, "w");
    if (fp != NULL) {
        fwrite(out, 1, used, fp);
        fclose(fp);
    }
    free(text);
    free(out);
    return fp != NULL;
}
