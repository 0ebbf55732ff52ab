/* Stand-in for one C-library function (part of the imgui-native build step, see build.sh): the packaged
   libcimgui.so asks for the C23 sscanf entry point that this machine's older C library lacks. */
#include <stdarg.h>
#include <stdio.h>
int __isoc23_sscanf(const char *s, const char *fmt, ...) { va_list ap; va_start(ap, fmt); int r = vsscanf(s, fmt, ap); va_end(ap); return r; }
