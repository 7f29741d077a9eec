/*
 * Stand-in for the Windows user32.dll calls of 025's Accessibility.cs, which Mono does not have.
 * Built as libuser32.so beside Obrotro.LSPostConfigTool.exe (see its csproj) and mapped to
 * "user32.dll" by the dllmap in its app.config.
 *
 * SystemParametersInfo answers SPI_GETSCREENREADER from the desktop's accessibility switch
 * (GNOME_ACCESSIBILITY=1 is set when a screen reader is wanted); other actions fail. The caret
 * calls keep the one caret of the process. NotifyWinEvent has no accessibility bus to tell.
 */
#include <stdlib.h>
#include <string.h>

#define SPI_GETSCREENREADER 0x0046

static void *caret_owner;
static int caret_x, caret_y, caret_width, caret_height;

void NotifyWinEvent(unsigned int evt, void *hwnd, int id_object, int id_child)
{
}

int CreateCaret(void *hwnd, void *hbitmap, int width, int height)
{
    if (hwnd == NULL)
        return 0;
    caret_owner = hwnd;
    caret_width = width;
    caret_height = height;
    caret_x = caret_y = 0;
    return 1;
}

int DestroyCaret(void)
{
    if (caret_owner == NULL)
        return 0;
    caret_owner = NULL;
    return 1;
}

int SetCaretPos(int x, int y)
{
    if (caret_owner == NULL)
        return 0;
    caret_x = x;
    caret_y = y;
    return 1;
}

int SystemParametersInfo(unsigned int action, unsigned int param, int *value, unsigned int win_ini)
{
    const char *accessibility;

    if (action != SPI_GETSCREENREADER || value == NULL)
        return 0;
    accessibility = getenv("GNOME_ACCESSIBILITY");
    *value = (accessibility != NULL && strcmp(accessibility, "1") == 0);
    return 1;
}
