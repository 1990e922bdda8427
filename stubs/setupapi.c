/* Stand-in for setupapi.dll and user32.dll on Linux. The devices are a folder: $SETUPAPI_DEVICES holds one folder
   per device interface class, named by its GUID as the registry writes it, and each entry in it is one present
   device whose full path is its DevicePath. Linux sends no device-change messages to a window. */
#define _GNU_SOURCE
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "winstubs.h"

typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
/* SP_DEVICE_INTERFACE_DATA and SP_DEVINFO_DATA share this layout. */
typedef struct { uint32_t cbSize; GUID ClassGuid; uint32_t FlagsOrDevInst; uintptr_t Reserved; } DEVICE_DATA;
typedef struct { uint32_t cbSize; uint16_t DevicePath[1]; } DETAIL_DATA;
typedef struct { GUID guid; int count; char **paths; } DEVICE_SET;

static int visible(const struct dirent *entry) { return entry->d_name[0] != '.'; }

void *SetupDiGetClassDevs(const GUID *guid, const uint16_t *enumerator, void *hwnd, uint32_t flags)
{
    const char *root = getenv("SETUPAPI_DEVICES");
    DEVICE_SET *set = calloc(1, sizeof(DEVICE_SET));
    struct dirent **entries;
    char folder[4096];
    set->guid = *guid;
    if (!root)
        return set;
    snprintf(folder, sizeof folder, "%s/{%08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X}", root,
             guid->Data1, guid->Data2, guid->Data3, guid->Data4[0], guid->Data4[1], guid->Data4[2], guid->Data4[3],
             guid->Data4[4], guid->Data4[5], guid->Data4[6], guid->Data4[7]);
    int n = scandir(folder, &entries, visible, alphasort);
    if (n <= 0)
        return set;
    set->paths = malloc(n * sizeof(char *));
    for (int i = 0; i < n; i++) {
        set->paths[i] = malloc(strlen(folder) + strlen(entries[i]->d_name) + 2);
        sprintf(set->paths[i], "%s/%s", folder, entries[i]->d_name);
        free(entries[i]);
    }
    free(entries);
    set->count = n;
    return set;
}

static int fill(DEVICE_SET *set, uint32_t index, DEVICE_DATA *data, uint32_t flags_or_devinst)
{
    if (data->cbSize != sizeof(DEVICE_DATA))
        return fail_with(1784);
    if (index >= (uint32_t)set->count)
        return fail_with(259);
    data->ClassGuid = set->guid;
    data->FlagsOrDevInst = flags_or_devinst;
    data->Reserved = index;
    return 1;
}

int SetupDiEnumDeviceInterfaces(DEVICE_SET *set, DEVICE_DATA *devinfo, const GUID *guid, uint32_t index, DEVICE_DATA *data)
{
    return fill(set, index, data, 1);
}

int SetupDiEnumDeviceInfo(DEVICE_SET *set, uint32_t index, DEVICE_DATA *devinfo)
{
    return fill(set, index, devinfo, index + 1);
}

int SetupDiGetDeviceInterfaceDetail(DEVICE_SET *set, DEVICE_DATA *data, DETAIL_DATA *detail, uint32_t size, uint32_t *required, DEVICE_DATA *devinfo)
{
    size_t units;
    uint16_t *path = utf16_of(set->paths[data->Reserved], &units);
    uint32_t needed = 4 + 2 * (uint32_t)units;
    if (required)
        *required = needed;
    int error = !detail || size < needed ? 122 : detail->cbSize != 8 ? 1784 : 0;
    if (error) {
        free(path);
        return fail_with(error);
    }
    memcpy(detail->DevicePath, path, units * 2);
    free(path);
    return devinfo ? fill(set, (uint32_t)data->Reserved, devinfo, (uint32_t)data->Reserved + 1) : 1;
}

int SetupDiGetDeviceRegistryProperty(DEVICE_SET *set, DEVICE_DATA *devinfo, uint32_t property, uint32_t *type, uint8_t *buffer, uint32_t size, uint32_t *required)
{
    size_t units;
    const char *path = set->paths[devinfo->Reserved];
    uint16_t *name = utf16_of(strrchr(path, '/') + 1, &units);
    int fits = buffer && size >= units * 2;
    if (type)
        *type = 1;
    if (required)
        *required = (uint32_t)units * 2;
    if (fits)
        memcpy(buffer, name, units * 2);
    free(name);
    return fits ? 1 : fail_with(122);
}

int SetupDiDestroyDeviceInfoList(DEVICE_SET *set)
{
    for (int i = 0; i < set->count; i++)
        free(set->paths[i]);
    free(set->paths);
    free(set);
    return 1;
}

void *RegisterDeviceNotification(void *recipient, void *filter, uint32_t flags)
{
    return malloc(1);
}
