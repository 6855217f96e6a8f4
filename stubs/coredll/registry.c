/* Stand-in for the registry functions of Windows CE's coredll.dll (RegOpenKeyEx, RegEnumKeyEx,
   RegCloseKey, RegDeleteKey, RegFlushKey) and CeGetCurrentTrust, working on the store that Mono's
   Microsoft.Win32.Registry keeps, so that both meet: a key is a folder with a lower-cased name,
   its values are in the folder's values.xml (read and written by Mono only).
     HKEY_LOCAL_MACHINE  STORE/LocalMachine      HKEY_CLASSES_ROOT  STORE/ClassesRoot
     HKEY_USERS          STORE/Users             HKEY_CURRENT_USER  $HOME/.mono/registry/CurrentUser
   STORE is $MONO_REGISTRY_PATH, or, as Mono does when it is unset, ${MONO_CFG_DIR:-/etc}/mono/registry.
   Handles are 32 bits wide, as the managed declarations pass them: the four predefined roots
   (0x80000000..0x80000003) and small numbers for the keys opened here. Like CE, RegDeleteKey
   deletes a key together with its subkeys. Names are lower-cased in ASCII only. */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <ftw.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>
#include "coredll.h"

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_OUTOFMEMORY 14
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259

#define MAX_OPEN_KEYS 256

static char *open_keys[MAX_OPEN_KEYS];
static pthread_mutex_t keys_lock = PTHREAD_MUTEX_INITIALIZER;

static void store_dir(char *out, size_t size)
{
    const char *store = getenv("MONO_REGISTRY_PATH");
    const char *cfg = getenv("MONO_CFG_DIR");
    if (store != NULL)
        snprintf(out, size, "%s", store);
    else
        snprintf(out, size, "%s/mono/registry", cfg != NULL ? cfg : "/etc");
}

/* The folder of a handle, or NULL for an unknown handle; the caller frees it. */
static char *key_dir(unsigned int hKey)
{
    char buf[4096];
    const char *home;
    switch (hKey)
    {
    case 0x80000000u:
    case 0x80000002u:
    case 0x80000003u:
        store_dir(buf, sizeof buf);
        strncat(buf, hKey == 0x80000000u ? "/ClassesRoot" : hKey == 0x80000002u ? "/LocalMachine" : "/Users",
                sizeof buf - strlen(buf) - 1);
        return strdup(buf);
    case 0x80000001u:
        home = getenv("HOME");
        snprintf(buf, sizeof buf, "%s/.mono/registry/CurrentUser", home != NULL ? home : "");
        return strdup(buf);
    }
    if (hKey >= 1 && hKey <= MAX_OPEN_KEYS)
    {
        char *dir = NULL;
        pthread_mutex_lock(&keys_lock);
        if (open_keys[hKey - 1] != NULL)
            dir = strdup(open_keys[hKey - 1]);
        pthread_mutex_unlock(&keys_lock);
        return dir;
    }
    return NULL;
}

/* The folder of subKey below hKey: separators '\' (and '/', as Mono takes them), names lower-cased. */
static char *sub_dir(unsigned int hKey, const char *subKey)
{
    char *base = key_dir(hKey);
    size_t len, n;
    char *path;
    if (base == NULL)
        return NULL;
    len = strlen(base);
    n = subKey != NULL ? strlen(subKey) : 0;
    path = malloc(len + n + 2);
    if (path == NULL)
    {
        free(base);
        return NULL;
    }
    memcpy(path, base, len + 1);
    free(base);
    for (size_t i = 0; i < n; i++)
    {
        char c = subKey[i];
        if (c == '\\' || c == '/')
            continue;
        if (i == 0 || subKey[i - 1] == '\\' || subKey[i - 1] == '/')
            path[len++] = '/';
        path[len++] = (c >= 'A' && c <= 'Z') ? (char)(c - 'A' + 'a') : c;
    }
    path[len] = '\0';
    return path;
}

static int is_dir(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

int RegOpenKeyEx(unsigned int hKey, const char *lpSubKey, int ulOptions, int samDesired, unsigned int *phkResult)
{
    char *path = sub_dir(hKey, lpSubKey);
    int i;
    if (path == NULL)
        return ERROR_INVALID_HANDLE;
    if (!is_dir(path))
    {
        free(path);
        return ERROR_FILE_NOT_FOUND;
    }
    pthread_mutex_lock(&keys_lock);
    for (i = 0; i < MAX_OPEN_KEYS && open_keys[i] != NULL; i++)
        ;
    if (i < MAX_OPEN_KEYS)
        open_keys[i] = path;
    pthread_mutex_unlock(&keys_lock);
    if (i == MAX_OPEN_KEYS)
    {
        free(path);
        return ERROR_OUTOFMEMORY;
    }
    *phkResult = (unsigned int)(i + 1);
    return ERROR_SUCCESS;
}

int RegCloseKey(unsigned int hKey)
{
    if (hKey >= 0x80000000u && hKey <= 0x80000003u)
        return ERROR_SUCCESS;
    if (hKey < 1 || hKey > MAX_OPEN_KEYS)
        return ERROR_INVALID_HANDLE;
    pthread_mutex_lock(&keys_lock);
    char *dir = open_keys[hKey - 1];
    open_keys[hKey - 1] = NULL;
    pthread_mutex_unlock(&keys_lock);
    free(dir);
    return dir != NULL ? ERROR_SUCCESS : ERROR_INVALID_HANDLE;
}

static int by_name(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

/* The subkey at iIndex in name order, written into sKeyName (iKeyNameLen chars with the
   terminator; on return the length without it). */
int RegEnumKeyEx(unsigned int hKey, int iIndex, char *sKeyName, int *iKeyNameLen, int iReservedZero,
                 char *sClassName, int *iClassNameLen, int iFiletimeZero)
{
    char *dir = key_dir(hKey);
    DIR *d;
    struct dirent *e;
    char **names = NULL;
    size_t count = 0, cap = 0;
    int rc;
    if (dir == NULL)
        return ERROR_INVALID_HANDLE;
    d = opendir(dir);
    if (d == NULL)
    {
        free(dir);
        return ERROR_FILE_NOT_FOUND;
    }
    while ((e = readdir(d)) != NULL)
    {
        char *child;
        if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0)
            continue;
        if (asprintf(&child, "%s/%s", dir, e->d_name) < 0)
            break;
        if (is_dir(child))
        {
            if (count == cap)
            {
                cap = cap ? cap * 2 : 16;
                names = realloc(names, cap * sizeof *names);
            }
            names[count++] = strdup(e->d_name);
        }
        free(child);
    }
    closedir(d);
    free(dir);
    qsort(names, count, sizeof *names, by_name);
    if (iIndex < 0 || (size_t)iIndex >= count)
        rc = ERROR_NO_MORE_ITEMS;
    else if (iKeyNameLen == NULL || sKeyName == NULL || (int)strlen(names[iIndex]) + 1 > *iKeyNameLen)
        rc = ERROR_MORE_DATA;
    else
    {
        strcpy(sKeyName, names[iIndex]);
        *iKeyNameLen = (int)strlen(names[iIndex]);
        if (sClassName != NULL && iClassNameLen != NULL && *iClassNameLen > 0)
            sClassName[0] = '\0';
        if (iClassNameLen != NULL)
            *iClassNameLen = 0;
        rc = ERROR_SUCCESS;
    }
    for (size_t i = 0; i < count; i++)
        free(names[i]);
    free(names);
    return rc;
}

static int remove_entry(const char *path, const struct stat *st, int flag, struct FTW *ftw)
{
    return remove(path);
}

/* Deletes the key with its values and all its subkeys. */
int RegDeleteKey(unsigned int hKey, const char *baseKey)
{
    char *path;
    int rc;
    if (baseKey == NULL || strspn(baseKey, "\\/") == strlen(baseKey))
        return ERROR_INVALID_PARAMETER;
    path = sub_dir(hKey, baseKey);
    if (path == NULL)
        return ERROR_INVALID_HANDLE;
    if (!is_dir(path))
        rc = ERROR_FILE_NOT_FOUND;
    else if (nftw(path, remove_entry, 16, FTW_DEPTH | FTW_PHYS) != 0)
        rc = ERROR_ACCESS_DENIED;
    else
        rc = ERROR_SUCCESS;
    free(path);
    return rc;
}

/* Writes what is stored under the key's hive through to the disk. */
int RegFlushKey(unsigned int hKey)
{
    char *dir = key_dir(hKey);
    int fd;
    if (dir == NULL)
        return ERROR_INVALID_HANDLE;
    fd = open(dir, O_RDONLY | O_DIRECTORY);
    free(dir);
    if (fd < 0)
        return errno == ENOENT ? ERROR_SUCCESS : ERROR_ACCESS_DENIED;
    syncfs(fd);
    close(fd);
    return ERROR_SUCCESS;
}

/* OEM_CERTIFY_TRUST (2) when this process may change the machine's registry store, else
   OEM_CERTIFY_RUN (1). */
unsigned int CeGetCurrentTrust(void)
{
    char dir[4096];
    store_dir(dir, sizeof dir);
    while (access(dir, F_OK) != 0 && strrchr(dir, '/') != NULL && strrchr(dir, '/') != dir)
        *strrchr(dir, '/') = '\0';
    return access(dir, W_OK) == 0 ? 2u : 1u;
}
