/*
 * Stand-in for a loader setting Mono lacks here: libOpenCvSharpExtern.so carries its own libjpeg
 * (version 7 ABI) and exports its symbols, while Mono loads libgdiplus, and with it Debian's
 * libjpeg.so.62, into the global symbol scope. OpenCV's JPEG calls then land in the wrong library
 * (ImWrite of a .jpg crashes, ImRead of one comes back empty). Windows Forms' GTK theme brings the
 * same libjpeg in through gdk-pixbuf. Preloaded (LD_PRELOAD), this dlopen opens libgdiplus and
 * libgtk without RTLD_GLOBAL and with RTLD_DEEPBIND, so they bind to Debian's libjpeg and OpenCV,
 * finding no other in the global scope, to its own. (Deep-binding OpenCV instead would also bind
 * its open and ioctl past the camera stand-in, to libc.)
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>

void *dlopen(const char *filename, int flags)
{
    static void *(*real_dlopen)(const char *, int);
    if (real_dlopen == NULL) real_dlopen = dlsym(RTLD_NEXT, "dlopen");
    if (filename != NULL && (strstr(filename, "libgdiplus") != NULL || strstr(filename, "libgtk") != NULL)) flags = (flags & ~RTLD_GLOBAL) | RTLD_DEEPBIND;
    return real_dlopen(filename, flags);
}
