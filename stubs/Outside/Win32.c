/* Stand-in for the Windows calls the add-in makes to measure the screen (BelraBex.Utils.GetDPI): user32.dll's
   GetDesktopWindow, GetDC and ReleaseDC, and gdi32.dll's GetDeviceCaps. There is one screen here, whose device
   context reports the logical resolution Windows reports at normal scaling, 96 dots per inch across and down. */
#define LOGPIXELSX 88
#define LOGPIXELSY 90

static struct { int dots_per_inch; } screen = { 96 };
static struct { void *window; } screen_dc = { &screen };

void *GetDesktopWindow(void)
{
	return &screen;
}

void *GetDC(void *window)
{
	return window == &screen || window == 0 ? &screen_dc : 0;
}

int GetDeviceCaps(void *dc, int index)
{
	if (dc != &screen_dc)
		return 0;
	return index == LOGPIXELSX || index == LOGPIXELSY ? screen.dots_per_inch : 0;
}

int ReleaseDC(void *window, void *dc)
{
	return dc == &screen_dc;
}
