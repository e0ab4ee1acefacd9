/* Stand-in for the modem lines and parity of the CDMR's serial line: the stand-in device
 * (cdmr_device.py) sits on a pseudo-terminal, which has no modem lines and refuses their ioctls
 * (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) with ENOTTY, so that Mono's SerialPort.Open fails with
 * "Inappropriate ioctl for device". Nor has it parity: it drops PARENB, and glibc's tcsetattr
 * then reports EINVAL once nothing else changed, so that every Open after the first fails with
 * "Invalid argument". Loaded with LD_PRELOAD, this lets those calls succeed where a terminal
 * refuses them (TIOCMGET then reports RTS, CTS, DTR, DSR and CD as set) and hands every other
 * call on unchanged.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result, error;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    error = errno;
    if (result == -1 && error == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_RTS | TIOCM_CTS | TIOCM_DTR | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    errno = error;
    return result;
}

int tcsetattr(int fd, int actions, const struct termios *wanted)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios now;
    int result, error;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    result = real_tcsetattr(fd, actions, wanted);
    error = errno;
    if (result == -1 && error == EINVAL && (wanted->c_cflag & PARENB) && tcgetattr(fd, &now) == 0 &&
        !(now.c_cflag & PARENB) && (now.c_cflag & (CSIZE | CREAD)) == (wanted->c_cflag & (CSIZE | CREAD)))
        return 0;
    errno = error;
    return result;
}
