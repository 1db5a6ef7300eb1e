/*
 * Stand-in for the few Windows entry points that IP via Email calls (gdi32 AddFontMemResourceEx,
 * powrprof PowerSettingRegisterNotification / PowerSettingUnregisterNotification, user32
 * FindWindow / FindWindowEx / ShowWindow), so the program runs under Mono on Linux. It is mapped
 * by <dllmap>/<dllentry> in App.config and is not a part of Windows.
 */
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef int (*DEVICE_NOTIFY_CALLBACK_ROUTINE)(void *context, int type, void *setting);
typedef struct { DEVICE_NOTIFY_CALLBACK_ROUTINE Callback; void *Context; } DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS;
#pragma pack(push, 4)
typedef struct { GUID PowerSetting; uint32_t DataLength; uint8_t Data[4]; } POWERBROADCAST_SETTING;
#pragma pack(pop)

#define PBT_POWERSETTINGCHANGE 0x8013
#define DISPLAY_ON 1

static DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS registered;
static int fonts_added;

/* Fonts stay with the caller's private collection; this only counts them and hands back a handle. */
void *AddFontMemResourceEx(void *pbFont, uint32_t cbFont, void *pdv, uint32_t *pcFonts)
{
    if (pbFont == 0 || cbFont == 0)
        return 0;
    if (pcFonts)
        *pcFonts = 1;
    return (void *)(intptr_t)++fonts_added;
}

/* Keeps the callback and, as Windows does on registration, reports the current display state (on). */
int PowerSettingRegisterNotification(GUID *setting, uint32_t flags, DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS *recipient, void **handle)
{
    POWERBROADCAST_SETTING s;
    if (setting == 0 || recipient == 0 || handle == 0 || recipient->Callback == 0)
        return 87; /* ERROR_INVALID_PARAMETER */
    registered = *recipient;
    *handle = &registered;
    memset(&s, 0, sizeof s);
    s.PowerSetting = *setting;
    s.DataLength = sizeof(uint32_t);
    s.Data[0] = DISPLAY_ON;
    registered.Callback(registered.Context, PBT_POWERSETTINGCHANGE, &s);
    return 0;
}

int PowerSettingUnregisterNotification(void *handle)
{
    if (handle != &registered)
        return 6; /* ERROR_INVALID_HANDLE */
    memset(&registered, 0, sizeof registered);
    return 0;
}

/* A desktop whose taskbar and notification area are present: the two classes get fixed handles. */
#define TASKBAR (void *)(intptr_t)0x10010
#define TRAY (void *)(intptr_t)0x10020

void *FindWindow(const char *cls, const char *name)
{
    return cls && strcmp(cls, "Shell_TrayWnd") == 0 ? TASKBAR : 0;
}

void *FindWindowEx(void *parent, void *after, const char *cls, const char *name)
{
    if (cls && strcmp(cls, "Shell_TrayWnd") == 0 && parent == 0) return TASKBAR;
    if (cls && strcmp(cls, "TrayNotifyWnd") == 0 && parent == TASKBAR) return TRAY;
    return 0;
}

static int shown = 1;
int ShowWindow(void *hwnd, int cmd)
{
    int was = shown;
    if (hwnd == 0) return 0;
    shown = cmd != 0;
    return was;
}
