/* Stand-in for Windows' netapi32 computer browsing, which this machine lacks: just the two calls that
 * GetSystemList's WebCompEnum makes. NetServerEnum answers, at level 101, with this machine itself as
 * the one computer found (its host name, and its kernel release as the version) in its one workgroup
 * (its domain name, or WORKGROUP where it has none), which a domain enumeration lists instead;
 * NetApiBufferFree frees that answer. The program's config maps the DllImport names "Netapi32" and
 * "netapi32.dll" here. */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/utsname.h>
#include <unistd.h>

#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_INVALID_LEVEL 124
#define NERR_InternalError 2140
#define ERROR_NO_BROWSER_SERVERS_FOUND 6118
#define PLATFORM_ID_NT 500
#define SV_TYPE_WORKSTATION 0x1
#define SV_TYPE_SERVER 0x2
#define SV_TYPE_DOMAIN_ENUM 0x80000000u

/* SERVER_INFO_101, laid out as WebCompEnum.NativeServerInfo is marshaled; strings in UTF-16 units. */
typedef struct {
    int32_t platform_id;
    uint16_t *name;
    int32_t version_major;
    int32_t version_minor;
    int32_t type;
    uint16_t *comment;
} server_info_101;

/* Whether a UTF-16 name is the given name, letters in either case. */
static int same_name(const uint16_t *wide, const char *name)
{
    size_t i;

    for (i = 0; wide[i] != 0 && name[i] != '\0'; i++)
        if (wide[i] > 127 || tolower(wide[i]) != tolower((unsigned char)name[i]))
            return 0;
    return wide[i] == 0 && name[i] == '\0';
}

int NetServerEnum(const uint16_t *server_name, int level, void **buf, int pref_max_len,
                  int *entries_read, int *total_entries, uint32_t server_type,
                  const uint16_t *domain, void *resume_handle)
{
    char host[256], group[256] = "";
    struct utsname uts;
    server_info_101 *info;
    uint16_t *text;
    size_t len, i;

    *buf = NULL;
    *entries_read = 0;
    *total_entries = 0;
    if (level != 101)
        return ERROR_INVALID_LEVEL;
    if (gethostname(host, sizeof host) != 0 || uname(&uts) != 0)
        return NERR_InternalError;
    host[sizeof host - 1] = '\0';
    if (getdomainname(group, sizeof group - 1) != 0 || group[0] == '\0' || strcmp(group, "(none)") == 0)
        strcpy(group, "WORKGROUP");
    if (domain != NULL && !same_name(domain, group))
        return ERROR_NO_BROWSER_SERVERS_FOUND;
    if (server_type & SV_TYPE_DOMAIN_ENUM)
        strcpy(host, group);
    len = strlen(host);

    /* One block: the record, then the name and an empty comment, so one free releases all. */
    info = malloc(sizeof *info + (len + 2) * sizeof(uint16_t));
    if (info == NULL)
        return ERROR_NOT_ENOUGH_MEMORY;
    text = (uint16_t *)(info + 1);
    for (i = 0; i < len; i++)
        text[i] = (unsigned char)host[i];
    text[len] = 0;
    text[len + 1] = 0;

    info->platform_id = PLATFORM_ID_NT;
    info->name = text;
    info->version_major = 0;
    info->version_minor = 0;
    sscanf(uts.release, "%d.%d", &info->version_major, &info->version_minor);
    info->type = SV_TYPE_WORKSTATION | SV_TYPE_SERVER;
    info->comment = text + len + 1;

    *buf = info;
    *entries_read = 1;
    *total_entries = 1;
    return 0;
}

int NetApiBufferFree(void *buf)
{
    free(buf);
    return 0;
}
