/* Part of the fake TWN3 reader for tries (not a stand-in for any library).
 * Mono 6.8 opens a serial port with modem-line ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC), which
 * a pseudo terminal refuses (ENOTTY), so opening the fake reader's pty fails. Preloaded into the
 * program (LD_PRELOAD), this answers those four requests for a pty with a kept set of modem lines
 * (as a cable with DSR, CTS and CD up would); every other ioctl passes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <sys/ioctl.h>

static int mLeitungen = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*echtes_ioctl)(int, unsigned long, void *);
    __builtin_va_list liste;
    void *argument;
    int ergebnis;

    __builtin_va_start(liste, request);
    argument = __builtin_va_arg(liste, void *);
    __builtin_va_end(liste);
    if (!echtes_ioctl)
        echtes_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    ergebnis = echtes_ioctl(fd, request, argument);
    if (ergebnis == -1 && errno == ENOTTY && argument != 0) {
        switch (request) {
        case TIOCMGET: *(int *)argument = mLeitungen; return 0;
        case TIOCMSET: mLeitungen = *(int *)argument; return 0;
        case TIOCMBIS: mLeitungen |= *(int *)argument; return 0;
        case TIOCMBIC: mLeitungen &= ~*(int *)argument; return 0;
        }
    }
    return ergebnis;
}
