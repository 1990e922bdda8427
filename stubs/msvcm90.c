/* Stand-in for msvcm90.dll, the Visual C++ 2008 C++ runtime's support, on Linux: the locks, the static variables
   of iostreams and locales, and character conversion in the C locale. No stream is built: a stream's function
   gives the address of its opaque storage. The config maps each decorated name to the function named here. */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include "winstubs.h"

static pthread_mutex_t lockits[8] = { [0 ... 7] = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP };
void LockitCtor(int kind) { pthread_mutex_lock(&lockits[kind]); }
void LockitDtor(int kind) { pthread_mutex_unlock(&lockits[kind]); }

typedef struct { void **facets; uint32_t count; } locale_impl;
typedef struct { void *opaque[32]; } stream_storage;

#define STATIC_VARIABLE(type, function, initial) \
    type *function(void) { static type variable = initial; return &variable; }
STATIC_VARIABLE(int, IosBaseIndexFunc, 0)
STATIC_VARIABLE(_Bool, IosBaseSyncFunc, 1)
STATIC_VARIABLE(int, IosBaseInitCountFunc, 0)
STATIC_VARIABLE(int, LocaleIdCountFunc, 0)
STATIC_VARIABLE(locale_impl *, LocimpClocptrFunc, NULL)
STATIC_VARIABLE(int32_t, BadOffFunc, -1)
STATIC_VARIABLE(int64_t, FpzFunc, 0)
STATIC_VARIABLE(size_t, CodecvtWcharIdFunc, 0)
STATIC_VARIABLE(size_t, CodecvtUShortIdFunc, 0)
STATIC_VARIABLE(size_t, CtypeCharIdFunc, 0)
STATIC_VARIABLE(size_t, CtypeWcharIdFunc, 0)
STATIC_VARIABLE(size_t, CtypeUShortIdFunc, 0)
STATIC_VARIABLE(stream_storage, CinFunc, { 0 })
STATIC_VARIABLE(stream_storage, CoutFunc, { 0 })
STATIC_VARIABLE(stream_storage, CerrFunc, { 0 })
STATIC_VARIABLE(stream_storage, ClogFunc, { 0 })
STATIC_VARIABLE(stream_storage, WcinFunc, { 0 })
STATIC_VARIABLE(stream_storage, WcoutFunc, { 0 })
STATIC_VARIABLE(stream_storage, WcerrFunc, { 0 })
STATIC_VARIABLE(stream_storage, WclogFunc, { 0 })

static locale_impl global_locale;
locale_impl *GetGlobalLocale(void) { return &global_locale; }

locale_impl *LocaleInit(void)
{
    *LocimpClocptrFunc() = &global_locale;
    return &global_locale;
}

void LocimpAddFacet(locale_impl *impl, void *facet, uint32_t id)
{
    if (id >= impl->count) {
        impl->facets = realloc(impl->facets, (id + 1) * sizeof(void *));
        while (impl->count <= id)
            impl->facets[impl->count++] = NULL;
    }
    impl->facets[id] = facet;
}

void LocimpDtor(locale_impl *impl)
{
    free(impl->facets);
    impl->facets = NULL;
    impl->count = 0;
}

/* Only the C locale exists here: a locale info holds the locale lock for its life. */
void LocinfoCtor(void *info, const void *name) { LockitCtor(0); }
void LocinfoDtor(void *info) { LockitDtor(0); }

uint32_t *___lc_handle_func(void);
uint32_t ___lc_codepage_func(void);
typedef struct { uint32_t handle, page; } Cvtvec;

Cvtvec _Getcvt(void)
{
    Cvtvec cvt = { ___lc_handle_func()[2], ___lc_codepage_func() };
    return cvt;
}

int _Mbrtowc(uint16_t *dst, const char *src, uint32_t count, int *state, const Cvtvec *cvt)
{
    if (count == 0)
        return -2;
    if (dst)
        *dst = (unsigned char)*src;
    return *src ? 1 : 0;
}

int _Wcrtomb(char *dst, uint16_t c, int *state, const Cvtvec *cvt)
{
    if (c > 255) {
        errno = 42;
        return -1;
    }
    *dst = (char)c;
    return 1;
}

/* A stream's storage is its owner's, nothing is flushed at exit here, and Linux has no language support to validate. */
void IosBaseDtor(void *stream) { }
void IosBaseAddStd(void *stream) { }
void DoDllLanguageSupportValidation(void) { }

/* As a module that cannot load. */
void ThrowModuleLoadException(const char *message)
{
    fprintf(stderr, "%s\n", message);
    abort();
}
