/*
 * The serial printer stand-in is a pseudo-terminal made by socat. Debian's Mono 6.8 cannot open one as a
 * SerialPort: opening sets DTR and RTS, whose TIOCMGET fails with ENOTTY on a pty (a pty has no modem lines;
 * later Mono versions let it pass), so Open throws "Inappropriate ioctl for device". Preloaded into a program
 * (LD_PRELOAD, see README "Printers"), this makes the modem-line ioctls that a pty refuses succeed with no
 * lines set; every other ioctl, and these on a real serial port, go through unchanged.
 * Build: gcc -shared -fPIC -o stubs/SerialPrinter/bin/ptymodem.so stubs/SerialPrinter/ptymodem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
