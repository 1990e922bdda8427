/* Stand-in for MSVCR90.dll, the Visual C++ 2008 C runtime, on Linux: its MSVC-only functions, in the C locale.
   The standard C functions that Program.dll imports from MSVCR90.dll resolve in the C library, which this library
   links; the config maps those whose C-library namesake means something else to the msvcr90_ functions here. */
#define _GNU_SOURCE
#include <ctype.h>
#include <errno.h>
#include <langinfo.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/random.h>
#include <time.h>
#include <unistd.h>
#include "winstubs.h"

static long long process_start_ms;
static uintptr_t pointer_cookie;
static uint16_t ctype_table[256];

static long long boot_ms(void)
{
    struct timespec now;
    clock_gettime(CLOCK_BOOTTIME, &now);
    return now.tv_sec * 1000LL + now.tv_nsec / 1000000;
}

__attribute__((constructor)) static void start_runtime(void)
{
    char stat[1024] = "";
    unsigned long long start_ticks = 0;
    FILE *f = fopen("/proc/self/stat", "r");
    if (f) {
        stat[fread(stat, 1, sizeof stat - 1, f)] = 0;
        fclose(f);
    }
    char *fields = strrchr(stat, ')');
    if (fields && sscanf(fields + 2, "%*c %*d %*d %*d %*d %*d %*u %*u %*u %*u %*u %*u %*u %*d %*d %*d %*d %*d %*d %llu", &start_ticks) == 1)
        process_start_ms = (long long)(start_ticks * 1000ULL / (unsigned long long)sysconf(_SC_CLK_TCK));
    else
        process_start_ms = boot_ms();
    getrandom(&pointer_cookie, sizeof pointer_cookie, 0);
    for (int c = 0; c < 256; c++)
        ctype_table[c] = (isupper(c) ? 1 : 0) | (islower(c) ? 2 : 0) | (isdigit(c) ? 4 : 0) | (isspace(c) ? 8 : 0)
            | (ispunct(c) ? 0x10 : 0) | (iscntrl(c) ? 0x20 : 0) | (isblank(c) ? 0x40 : 0) | (isxdigit(c) ? 0x80 : 0)
            | (isalpha(c) ? 0x100 : 0);
}

int msvcr90_clock(void) { return (int)(boot_ms() - process_start_ms); }

static pthread_mutex_t runtime_locks[64] = { [0 ... 63] = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP };
void _lock(int n) { pthread_mutex_lock(&runtime_locks[n]); }
void _unlock(int n) { pthread_mutex_unlock(&runtime_locks[n]); }

void *_encode_pointer(void *p) { return (void *)((uintptr_t)p ^ pointer_cookie); }
void *_decode_pointer(void *p) { return _encode_pointer(p); }
void *_encoded_null(void) { return _encode_pointer(NULL); }

int strcpy_s(char *dst, uint32_t size, const char *src)
{
    if (!dst || !src || size == 0)
        return errno = EINVAL;
    if (strlen(src) >= size) {
        dst[0] = 0;
        return errno = ERANGE;
    }
    strcpy(dst, src);
    return 0;
}

static int copy_s(void *dst, uint32_t size, const void *src, uint32_t count, int zero_on_range)
{
    if (!dst || !src)
        return errno = EINVAL;
    if (count > size) {
        if (zero_on_range)
            memset(dst, 0, size);
        return errno = ERANGE;
    }
    memmove(dst, src, count);
    return 0;
}

int memcpy_s(void *dst, uint32_t size, const void *src, uint32_t count) { return copy_s(dst, size, src, count, 1); }
int memmove_s(void *dst, uint32_t size, const void *src, uint32_t count) { return copy_s(dst, size, src, count, 0); }

int mbstowcs_s(uint32_t *converted, uint16_t *dst, uint32_t words, const char *src, uint32_t count)
{
    size_t n = strnlen(src, count);
    if (converted)
        *converted = (uint32_t)n + 1;
    if (!dst)
        return 0;
    if (n + 1 > words) {
        if (words)
            dst[0] = 0;
        return errno = ERANGE;
    }
    for (size_t i = 0; i < n; i++)
        dst[i] = (unsigned char)src[i];
    dst[n] = 0;
    return 0;
}

uint32_t msvcr90_wcslen(const uint16_t *s)
{
    uint32_t n = 0;
    while (s[n])
        n++;
    return n;
}

FILE *_wfsopen(const uint16_t *name, const uint16_t *mode, int share)
{
    char *path = utf8_of(name), *how = utf8_of(mode);
    FILE *f = fopen(path, how);
    free(path);
    free(how);
    return f;
}

int msvcr90_fseek(FILE *f, int32_t offset, int origin) { return fseek(f, offset, origin); }
int msvcr90_fsetpos(FILE *f, const int64_t *position) { return fseeko(f, *position, SEEK_SET); }

int msvcr90_fgetpos(FILE *f, int64_t *position)
{
    *position = ftello(f);
    return *position < 0 ? -1 : 0;
}

int msvcr90_setvbuf(FILE *f, char *buffer, int mode, uint32_t size)
{
    int c_mode = mode == 0 ? _IOFBF : mode == 0x40 ? _IOLBF : mode == 4 ? _IONBF : -1;
    if (c_mode < 0)
        return errno = EINVAL, -1;
    return setvbuf(f, buffer, c_mode, size);
}

uint16_t *__pctype_func(void) { return ctype_table; }

static uint32_t locale_handles[6];
uint32_t *___lc_handle_func(void) { return locale_handles; }
uint32_t ___lc_codepage_func(void) { return 0; }
uint32_t ___lc_collate_cp_func(void) { return 0; }

/* The A and W string functions below share one body: wide says whether the characters are UTF-16 units or bytes. */
static unsigned char_at(const void *s, int wide, int i) { return wide ? ((const uint16_t *)s)[i] : ((const unsigned char *)s)[i]; }

static int length_of(const void *s, int wide, int length)
{
    if (length >= 0)
        return length;
    for (length = 0; char_at(s, wide, length); length++)
        ;
    return length + 1;
}

static int map_string(uint32_t flags, const void *src, int length, void *dst, int dst_length, int wide)
{
    length = length_of(src, wide, length);
    if (dst_length == 0)
        return length;
    if (dst_length < length)
        return fail_with(122);
    for (int i = 0; i < length; i++) {
        unsigned c = char_at(src, wide, i);
        c = c > 127 ? c : (flags & 0x100) ? (unsigned)tolower(c) : (flags & 0x200) ? (unsigned)toupper(c) : c;
        if (wide)
            ((uint16_t *)dst)[i] = (uint16_t)c;
        else
            ((char *)dst)[i] = (char)c;
    }
    return length;
}

int __crtLCMapStringA(void *locale, uint32_t lcid, uint32_t flags, const char *src, int length, char *dst, int dst_length, int code_page, int error)
{
    return map_string(flags, src, length, dst, dst_length, 0);
}

int __crtLCMapStringW(void *locale, uint32_t lcid, uint32_t flags, const uint16_t *src, int length, uint16_t *dst, int dst_length, int code_page)
{
    return map_string(flags, src, length, dst, dst_length, 1);
}

static int compare_strings(uint32_t flags, const void *a, int a_length, const void *b, int b_length, int wide)
{
    a_length = a_length < 0 ? length_of(a, wide, -1) - 1 : a_length;
    b_length = b_length < 0 ? length_of(b, wide, -1) - 1 : b_length;
    for (int i = 0; i < a_length && i < b_length; i++) {
        unsigned x = char_at(a, wide, i), y = char_at(b, wide, i);
        if ((flags & 1) && x < 128 && y < 128) {
            x = (unsigned)tolower(x);
            y = (unsigned)tolower(y);
        }
        if (x != y)
            return x < y ? 1 : 3;
    }
    return a_length < b_length ? 1 : a_length > b_length ? 3 : 2;
}

int __crtCompareStringA(void *locale, uint32_t lcid, uint32_t flags, const char *a, int a_length, const char *b, int b_length, int code_page)
{
    return compare_strings(flags, a, a_length, b, b_length, 0);
}

int __crtCompareStringW(void *locale, uint32_t lcid, uint32_t flags, const uint16_t *a, int a_length, const uint16_t *b, int b_length, int code_page)
{
    return compare_strings(flags, a, a_length, b, b_length, 1);
}

int __crtGetStringTypeW(void *locale, uint32_t info_type, const uint16_t *src, int length, uint16_t *types, int code_page, int lcid)
{
    if (info_type != 1)
        return fail_with(1004);
    length = length_of(src, 1, length);
    for (int i = 0; i < length; i++)
        types[i] = src[i] > 127 ? 0 : ctype_table[src[i]];
    return 1;
}

static char *name_list(const char *first, int count, nl_item abbreviated, nl_item full)
{
    size_t size = strlen(first) + 1;
    for (int i = 0; i < count; i++)
        size += strlen(nl_langinfo(abbreviated + i)) + strlen(nl_langinfo(full + i)) + 2;
    char *list = malloc(size);
    strcpy(list, first);
    for (int i = 0; i < count; i++)
        sprintf(list + strlen(list), ":%s:%s", nl_langinfo(abbreviated + i), nl_langinfo(full + i));
    return list;
}

char *_Getdays(void) { return name_list("", 7, ABDAY_1, DAY_1); }
char *_Getmonths(void) { return name_list("", 12, ABMON_1, MON_1); }

void *_Gettnames(void)
{
    char *days = _Getdays(), *both = name_list(days, 12, ABMON_1, MON_1);
    free(days);
    return both;
}

uint32_t _Strftime(char *buffer, uint32_t max, const char *format, const int *time_fields, void *names)
{
    struct tm t = { 0 };
    memcpy(&t, time_fields, 9 * sizeof(int));
    return (uint32_t)strftime(buffer, max, format, &t);
}

void *_getptd(void)
{
    static __thread void *block[64];
    return block;
}

int _callnewh(uint32_t size) { return 0; }
int _ValidateRead(const void *p, uint32_t size) { return p != NULL; }
int _ValidateWrite(void *p, uint32_t size) { return p != NULL; }

typedef struct { int mdisp, pdisp, vdisp; } PMD;

void *__AdjustPointer(char *p, const PMD *pmd)
{
    char *adjusted = p + pmd->mdisp;
    if (pmd->pdisp >= 0)
        adjusted += pmd->pdisp + *(const int *)(*(char *const *)(p + pmd->pdisp) + pmd->vdisp);
    return adjusted;
}

typedef struct FrameInfo { void *pExceptionObject; struct FrameInfo *pNext; } FrameInfo;
static __thread FrameInfo *frames;

FrameInfo *_CreateFrameInfo(FrameInfo *frame, void *exception_object)
{
    frame->pExceptionObject = exception_object;
    frame->pNext = frames;
    frames = frame;
    return frame;
}

void _FindAndUnlinkFrame(FrameInfo *frame)
{
    for (FrameInfo **link = &frames; *link; link = &(*link)->pNext)
        if (*link == frame) {
            *link = frame->pNext;
            return;
        }
}

int _IsExceptionObjectToBeDestroyed(void *exception_object)
{
    for (FrameInfo *frame = frames; frame; frame = frame->pNext)
        if (frame->pExceptionObject == exception_object)
            return 0;
    return 1;
}

int __FrameUnwindFilter(void *exception_pointers) { return 0; }

void _CxxThrowException(void *exception_object, void *throw_info)
{
    fputs("_CxxThrowException: this stand-in has no C++ exception machinery\n", stderr);
    abort();
}

void *__unDNameHelper(char *buffer, const char *name, int size, uint16_t flags) { return NULL; }
