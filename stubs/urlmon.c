/* Stand-in for urlmon.dll, WININET.dll and SHFOLDER.dll on Linux: downloads go through libcurl, no download cache
   is kept, and every folder that SHGetFolderPathW is asked for is the home folder. */
#include <curl/curl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include "winstubs.h"

#define INET_E_DOWNLOAD_FAILURE ((int32_t)0x800C0008)
#define E_FAIL ((int32_t)0x80004005)

int32_t URLDownloadToFileW(void *caller, const uint16_t *url, const uint16_t *file, uint32_t reserved, void *callback)
{
    char *address = utf8_of(url), *path = utf8_of(file);
    FILE *out = fopen(path, "wb");
    CURLcode result = CURLE_WRITE_ERROR;
    CURL *curl = curl_easy_init();
    if (out && curl) {
        curl_easy_setopt(curl, CURLOPT_URL, address);
        curl_easy_setopt(curl, CURLOPT_WRITEDATA, out);
        curl_easy_setopt(curl, CURLOPT_FOLLOWLOCATION, 1L);
        curl_easy_setopt(curl, CURLOPT_FAILONERROR, 1L);
        result = curl_easy_perform(curl);
    }
    if (curl)
        curl_easy_cleanup(curl);
    if (out && fclose(out) != 0)
        result = CURLE_WRITE_ERROR;
    if (out && result != CURLE_OK)
        unlink(path);
    free(address);
    free(path);
    return result == CURLE_OK ? 0 : INET_E_DOWNLOAD_FAILURE;
}

int DeleteUrlCacheEntryW(const uint16_t *url)
{
    return fail_with(2);
}

int32_t SHGetFolderPathW(void *hwnd, int csidl, void *token, uint32_t flags, uint16_t *path)
{
    const char *home = getenv("HOME");
    size_t units;
    uint16_t *value;
    if (!home)
        return E_FAIL;
    value = utf16_of(home, &units);
    if (units > 260) {
        free(value);
        return E_FAIL;
    }
    memcpy(path, value, units * 2);
    free(value);
    return 0;
}
