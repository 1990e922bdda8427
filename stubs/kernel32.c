/* Stand-in for kernel32.dll on Linux: files and devices are POSIX file descriptors, named mutexes are
   flock(2)ed lock files in the temp folder, critical sections are recursive pthread mutexes. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <iconv.h>
#include <locale.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <time.h>
#include <unistd.h>
#include "winstubs.h"

static char *convert(const char *to, const char *from, const char *in, size_t bytes, size_t *out_bytes)
{
    iconv_t cd = iconv_open(to, from);
    size_t room = bytes * 2 + 4, left = room;
    char *out = calloc(1, room), *o = out, *i = (char *)in;
    iconv(cd, &i, &bytes, &o, &left);
    iconv_close(cd);
    *out_bytes = room - left;
    return out;
}

char *utf8_of(const uint16_t *s)
{
    size_t n = 0, bytes;
    if (!s)
        return NULL;
    while (s[n])
        n++;
    return convert("UTF-8", "UTF-16LE", (const char *)s, n * 2, &bytes);
}

uint16_t *utf16_of(const char *s, size_t *units)
{
    size_t bytes;
    uint16_t *out = (uint16_t *)convert("UTF-16LE", "UTF-8", s, strlen(s), &bytes);
    *units = bytes / 2 + 1;
    return out;
}

int fail_with(int code)
{
    errno = code;
    return 0;
}

int fail_with_errno(void)
{
    switch (errno) {
    case ENOENT: return fail_with(2);
    case ENOTDIR: return fail_with(3);
    case EBADF: return fail_with(6);
    case EEXIST: return fail_with(80);
    case EINVAL: return fail_with(87);
    default: return fail_with(5);
    }
}

void *CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *sa, uint32_t disposition, uint32_t flags, void *template_file)
{
    static const int creation[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
    int mode = (access & 0x40000000u) ? ((access & 0x80000000u) ? O_RDWR : O_WRONLY) : O_RDONLY;
    char *path = utf8_of(name);
    int fd = disposition >= 1 && disposition <= 5 ? open(path, mode | creation[disposition], 0666) : (errno = EINVAL, -1);
    free(path);
    if (fd < 0) {
        fail_with_errno();
        return INVALID_HANDLE_VALUE;
    }
    return HANDLE_OF(fd);
}

int ReadFile(void *h, void *buffer, uint32_t count, uint32_t *done, void *overlapped)
{
    ssize_t n = read(FD_OF(h), buffer, count);
    if (done)
        *done = n < 0 ? 0 : (uint32_t)n;
    return n < 0 ? fail_with_errno() : 1;
}

int WriteFile(void *h, const void *buffer, uint32_t count, uint32_t *done, void *overlapped)
{
    ssize_t n = write(FD_OF(h), buffer, count);
    if (done)
        *done = n < 0 ? 0 : (uint32_t)n;
    return n < 0 ? fail_with_errno() : 1;
}

int CloseHandle(void *h)
{
    return close(FD_OF(h)) < 0 ? fail_with_errno() : 1;
}

/* Calls the C library's path function on the UTF-8 form of name; FALSE and the mapped error where it fails. */
static int on_path(const uint16_t *name, int (*call)(const char *))
{
    char *path = utf8_of(name);
    int r = call(path);
    free(path);
    return r < 0 ? fail_with_errno() : 1;
}

int DeleteFileW(const uint16_t *name) { return on_path(name, unlink); }
int SetCurrentDirectoryW(const uint16_t *name) { return on_path(name, chdir); }

void *CreateMutexW(void *sa, int initial_owner, const uint16_t *name)
{
    const char *tmp = getenv("TMPDIR") ? getenv("TMPDIR") : "/tmp";
    char *mutex_name = utf8_of(name), *path = malloc(strlen(tmp) + (name ? strlen(mutex_name) : 0) + 32);
    int fd;
    if (!name) {
        sprintf(path, "%s/mutex.XXXXXX", tmp);
        fd = mkstemp(path);
        unlink(path);
    } else {
        for (char *c = mutex_name; *c; c++)
            if (*c == '\\' || *c == '/')
                *c = '_';
        sprintf(path, "%s/%s.mutex", tmp, mutex_name);
        fd = open(path, O_RDWR | O_CREAT, 0666);
    }
    free(path);
    free(mutex_name);
    if (fd < 0) {
        fail_with_errno();
        return NULL;
    }
    errno = name && flock(fd, LOCK_EX | LOCK_NB) < 0 ? 183 : 0;
    return HANDLE_OF(fd);
}

void Sleep(uint32_t ms)
{
    struct timespec t = { ms / 1000, (long)(ms % 1000) * 1000000L };
    while (nanosleep(&t, &t) < 0 && errno == EINTR)
        ;
}

int32_t InterlockedExchange(int32_t *target, int32_t value)
{
    return __atomic_exchange_n(target, value, __ATOMIC_SEQ_CST);
}

void InitializeCriticalSection(pthread_mutex_t **section)
{
    pthread_mutexattr_t attr;
    pthread_mutexattr_init(&attr);
    pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
    *section = malloc(sizeof(pthread_mutex_t));
    pthread_mutex_init(*section, &attr);
    pthread_mutexattr_destroy(&attr);
}

void EnterCriticalSection(pthread_mutex_t **section) { pthread_mutex_lock(*section); }
void LeaveCriticalSection(pthread_mutex_t **section) { pthread_mutex_unlock(*section); }

void DeleteCriticalSection(pthread_mutex_t **section)
{
    pthread_mutex_destroy(*section);
    free(*section);
    *section = NULL;
}

void *GetModuleHandleW(const uint16_t *name)
{
    char *module = utf8_of(name);
    void *h = name ? dlopen(module, RTLD_LAZY | RTLD_NOLOAD) : dlopen(NULL, RTLD_LAZY);
    free(module);
    if (!h)
        fail_with(126);
    return h;
}

static uint32_t last_cookie;

void *CreateActCtxW(const void *actctx) { return malloc(1); }
void ReleaseActCtx(void *context) { free(context); }
int DeactivateActCtx(uint32_t flags, uint32_t cookie) { return 1; }

int ActivateActCtx(void *context, uint32_t *cookie)
{
    *cookie = __atomic_add_fetch(&last_cookie, 1, __ATOMIC_SEQ_CST);
    return 1;
}

int GetLocaleInfoA(uint32_t lcid, uint32_t type, char *buffer, int size)
{
    const char *value = type == 0x0E ? localeconv()->decimal_point : type == 0x0F ? localeconv()->thousands_sep : NULL;
    int needed;
    if (!value)
        return fail_with(1004);
    needed = (int)strlen(value) + 1;
    if (size == 0)
        return needed;
    if (size < needed)
        return fail_with(122);
    memcpy(buffer, value, needed);
    return needed;
}
