/* Shared by the Linux stand-in of Windows and the Visual C++ 2008 runtime (libwinstubs.so):
   UTF-16 strings to and from the C library's UTF-8, and errno to Windows error codes. */
#ifndef WINSTUBS_H
#define WINSTUBS_H
#include <stddef.h>
#include <stdint.h>

#define HANDLE_OF(fd) ((void *)(intptr_t)(fd))
#define FD_OF(h) ((int)(intptr_t)(h))
#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

/* A malloc'd UTF-8 copy of the NUL-ended UTF-16 string s; NULL for NULL. */
char *utf8_of(const uint16_t *s);
/* A malloc'd UTF-16 copy of the UTF-8 string s, NUL-ended; *units counts its NUL. */
uint16_t *utf16_of(const char *s, size_t *units);
/* Sets errno to the Windows error that the current errno stands for, and returns 0 (FALSE). */
int fail_with_errno(void);
/* Sets errno to the Windows error code, and returns 0 (FALSE). */
int fail_with(int code);
#endif
