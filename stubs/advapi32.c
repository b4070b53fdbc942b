/*
 * Stand-in for Windows' advapi32 and kernel32 on Linux: a plain replacement for the token API,
 * exporting only the entry points that src/Permissions.cs calls. stubs/run compiles it and
 * loads it under the names .NET looks for ("advapi32.dll" and "kernel32.dll").
 * The process has one token; each privilege's enabled state is kept here, and every change is
 * written to standard error.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_NO_SUCH_PRIVILEGE 1313
#define SE_PRIVILEGE_ENABLED 0x2
#define MAX_HANDLES 64

typedef int BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR;
typedef struct { DWORD LowPart; int32_t HighPart; } LUID;
typedef struct { LUID Luid; DWORD Attributes; } LUID_AND_ATTRIBUTES;
typedef struct { DWORD PrivilegeCount; LUID_AND_ATTRIBUTES Privileges[1]; } TOKEN_PRIVILEGES;

/* The privileges known here, with Windows' own LUID values. */
static const struct { const char *name; DWORD luid; } privileges[] = {
    { "SeTakeOwnershipPrivilege", 9 },
    { "SeBackupPrivilege", 17 },
    { "SeRestorePrivilege", 18 },
};
#define PRIVILEGE_COUNT (sizeof privileges / sizeof privileges[0])

static int enabled[PRIVILEGE_COUNT];
static int open_handles[MAX_HANDLES];

static int handle_open(void *handle)
{
    intptr_t index = (intptr_t)handle - 1;
    return index >= 0 && index < MAX_HANDLES && open_handles[index];
}

static int same_name(const WCHAR *wide, const char *name)
{
    while (*name && *wide == (unsigned char)*name)
    {
        wide++;
        name++;
    }
    return *wide == 0 && *name == 0;
}

BOOL OpenProcessToken(void *process, DWORD access, void **token)
{
    for (intptr_t index = 0; index < MAX_HANDLES; index++)
    {
        if (!open_handles[index])
        {
            open_handles[index] = 1;
            *token = (void *)(index + 1);
            return 1;
        }
    }
    errno = ERROR_INVALID_HANDLE;
    return 0;
}

BOOL LookupPrivilegeValue(const WCHAR *system, const WCHAR *name, LUID *luid)
{
    for (size_t i = 0; i < PRIVILEGE_COUNT; i++)
    {
        if (same_name(name, privileges[i].name))
        {
            luid->LowPart = privileges[i].luid;
            luid->HighPart = 0;
            return 1;
        }
    }
    errno = ERROR_NO_SUCH_PRIVILEGE;
    return 0;
}

BOOL AdjustTokenPrivileges(void *token, BOOL disable_all, TOKEN_PRIVILEGES *state, DWORD length, void *previous, DWORD *returned)
{
    if (!handle_open(token))
    {
        errno = ERROR_INVALID_HANDLE;
        return 0;
    }
    for (DWORD n = 0; n < state->PrivilegeCount; n++)
    {
        for (size_t i = 0; i < PRIVILEGE_COUNT; i++)
        {
            if (state->Privileges[n].Luid.HighPart != 0 || state->Privileges[n].Luid.LowPart != privileges[i].luid)
            {
                continue;
            }
            int now = (state->Privileges[n].Attributes & SE_PRIVILEGE_ENABLED) != 0;
            if (now != enabled[i])
            {
                enabled[i] = now;
                fprintf(stderr, "%s %s\n", privileges[i].name, now ? "enabled" : "disabled");
            }
        }
    }
    return 1;
}

BOOL CloseHandle(void *handle)
{
    if (!handle_open(handle))
    {
        errno = ERROR_INVALID_HANDLE;
        return 0;
    }
    open_handles[(intptr_t)handle - 1] = 0;
    return 1;
}
