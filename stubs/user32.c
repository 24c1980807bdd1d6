/*
 * Stand-in for Windows' user32.dll, for running under Mono on Linux.
 * Only MessageBeep, which DeviceControl calls when ENT refuses an entry:
 * it rings the terminal bell on stderr and returns non-zero, as Windows does.
 * The build compiles it to libuser32.so beside the assemblies.
 */
#include <stdio.h>

int MessageBeep(unsigned int uType)
{
	(void)uType;
	fputc('\a', stderr);
	fflush(stderr);
	return 1;
}
