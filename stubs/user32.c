/* Stands in for user32.dll on Linux, with the three calls that SendMsg makes. A window is a named
   pipe "<class>|<title>" in $USER32_DIR (/tmp when unset) that its owner holds open for reading.
   A registered message is 0xC000 plus the line index of its name in $USER32_DIR/atoms. */
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>

static const char *dir(void) { const char *d = getenv("USER32_DIR"); return d ? d : "/tmp"; }

unsigned RegisterWindowMessage(const uint16_t *name)
{
    char s[1024], line[1024], p[4096];
    int n = 0, i = 0;
    for (unsigned c; (c = *name++) && n < 1020;) /* UTF-16 to UTF-8 */
        if (c < 0x80) s[n++] = c;
        else {
            if (c < 0x800) s[n++] = 0xC0 | c >> 6;
            else s[n++] = 0xE0 | c >> 12, s[n++] = 0x80 | (c >> 6 & 63);
            s[n++] = 0x80 | (c & 63);
        }
    strcpy(s + n, "\n");
    snprintf(p, sizeof p, "%s/atoms", dir());
    FILE *f = fopen(p, "a+");
    flock(fileno(f), LOCK_EX);
    while (fgets(line, sizeof line, f) && strcmp(line, s)) i++;
    if (feof(f)) fputs(s, f);
    fclose(f);
    return 0xC000 + i;
}

intptr_t FindWindow(const char *cls, const char *title)
{
    char p[4096];
    snprintf(p, sizeof p, "%s/%s|%s", dir(), cls, title);
    int fd = open(p, O_WRONLY | O_NONBLOCK);
    return fd < 0 ? 0 : fd;
}

int SendMessage(intptr_t hwnd, unsigned msg, int wParam, int lParam)
{
    dprintf(hwnd, "%u %d %d\n", msg, wParam, lParam);
    return 0;
}
