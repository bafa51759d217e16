/*
 * Stand-in for the vendor's native RKUpgrade.dll (the dongle library), which can't be had here.
 * Built by gcc into libRKUpgrade.so, which Mono loads for DllImport("RKUpgrade.dll").
 * No device is read: which dongle is plugged comes from environment variables, unset meaning none:
 *   RKUPGRADE_ROCKEY_ID   RockeyID(): 0 none, -1 several, else the Rockey's ID (may be negative)
 *   RKUPGRADE_DONGLEX_ID  DongleXID(): "0" none, "-1" several, else an ID such as $SDX_1A2B3C4D$
 *   RKUPGRADE_DELTA       ReadDeltaDongleX(): "0" none, "-1" several, else ID|item|...|lock date
 * The writes answer 1 when a dongle of that kind is plugged and HID is its ID as the form shows it;
 * nothing is stored.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const char *plugged(const char *name)
{
    const char *value = getenv(name);
    return value && *value ? value : "0";
}

int RockeyID(void) { return atoi(plugged("RKUPGRADE_ROCKEY_ID")); }
const char *DongleXID(void) { return plugged("RKUPGRADE_DONGLEX_ID"); }
const char *ReadDeltaDongleX(void) { return plugged("RKUPGRADE_DELTA"); }

/* The ID as the form shows it: the '$' taken out, and for a Delta dongle its first part */
static int is_shown_id(const char *hid, const char *id)
{
    char shown[256];
    size_t n = 0;
    for (; *id && *id != '|' && n < sizeof shown - 1; id++)
        if (*id != '$') shown[n++] = *id;
    shown[n] = '\0';
    return strcmp(shown, "0") != 0 && strcmp(shown, "-1") != 0 && strcmp(hid, shown) == 0;
}

int WriteKeywordToRocky(const char *hid, const char *date, const char *keyword)
{
    int id = RockeyID();
    char shown[16];
    snprintf(shown, sizeof shown, "%X", (unsigned int)id);
    return id != 0 && id != -1 && strcmp(hid, shown) == 0;
}

int WriteKeywordToDongleX(const char *hid, const char *date, const char *keyword)
{
    return is_shown_id(hid, DongleXID()) || is_shown_id(hid, ReadDeltaDongleX());
}
