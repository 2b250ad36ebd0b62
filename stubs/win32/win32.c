/*
 * Stand-in for the few user32 and shlwapi functions that the exception dialog
 * calls, for Mono on Linux (on Windows the real libraries are used). The dialog's
 * NorlaFen.Library.Management.Exceptions.ExceptionDialog.dll.config maps "user32" and
 * "shlwapi.dll" to this library (libwin32.so).
 *
 * Mono draws, shows and hides its own windows, so the window calls leave the window to Mono:
 * AnimateWindow skips the fade (the dialog is shown and closed by Mono as usual), the redraw
 * freeze is not needed, and there is no system menu to take "Close" out of. PathCompactPathA
 * shortens a path to a pixel width as on Windows, with an average character width.
 */
#include <string.h>

#define AVERAGE_CHAR_WIDTH 6   /* pixels, for the dialog's default 8.25 pt font */

typedef struct { int left, top, right, bottom; } RECT;

/* The window is shown and hidden by Mono; the fade is skipped. */
int AnimateWindow(void *hwnd, int milliSeconds, int flags) { return 1; }

/* WM_SETREDRAW: Mono repaints after the resize itself. */
int SendMessageA(int hwnd, int msg, int wParam, int lParam) { return 0; }

int RedrawWindow(int hwnd, RECT *update, int region, int flags) { return 1; }

/* No system menu under Mono: NULL makes the dialog skip removing "Close". */
void *GetSystemMenu(void *hwnd, int revert) { return 0; }

int GetMenuItemCount(void *menu) { return -1; }

int RemoveMenu(void *menu, int position, int flags) { return 0; }

int DrawMenuBar(void *hwnd) { return 0; }

/* Pseudo handles: PathCompactPathA measures with the average character width instead. */
void *GetDesktopWindow(void) { return (void *)1; }

void *GetWindowDC(int hwnd) { return (void *)1; }

/*
 * Shortens path in place so that it fits dx pixels: "dir\...\file" keeps the start of the path
 * and the file name; if the file name alone does not fit, it is cut and ends in "...".
 */
int PathCompactPathA(int hdc, char *path, int dx)
{
	int max = dx / AVERAGE_CHAR_WIDTH;
	int len = (int)strlen(path);
	char *file;
	int fileLen;

	if (len <= max)
		return 1;
	file = strrchr(path, '\\');
	if (file == 0)
		file = strrchr(path, '/');
	if (file == 0)
		file = path;
	fileLen = (int)strlen(file);
	if (fileLen + 3 <= max && file != path)
	{
		int keep = max - 3 - fileLen;
		memmove(path + keep + 3, file, fileLen + 1);
		memcpy(path + keep, "...", 3);
	}
	else if (max >= 3)
	{
		if (file != path && *file != '\0')
			file++;
		memmove(path, file, max - 3);
		strcpy(path + max - 3, "...");
	}
	else
	{
		path[0] = '\0';
	}
	return 1;
}
