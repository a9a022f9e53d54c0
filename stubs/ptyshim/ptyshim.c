/* Stands in for the modem lines of a real serial port: preloaded into mono, it lets
   SerialPort.Open work on a pseudo-terminal, which refuses the modem-line ioctls with ENOTTY.
   Only when the real ioctl fails with ENOTTY: TIOCMGET answers 0 lines, TIOCMBIS/TIOCMBIC/TIOCMSET succeed.
   Build: gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int ret;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	ret = real_ioctl(fd, request, arg);
	if (ret == -1 && errno == ENOTTY) {
		switch (request) {
		case TIOCMGET:
			*(int *)arg = 0;
			return 0;
		case TIOCMBIS:
		case TIOCMBIC:
		case TIOCMSET:
			return 0;
		}
	}
	return ret;
}
