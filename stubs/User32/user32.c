/* Stand-in for the four user32 functions SolleFen's CenterWinDialog calls (FindWindow, IsWindowVisible,
   GetWindowRect, SetWindowPos): Mono on Linux has no user32, so they find and move top-level windows over X11.
   Windows are found by their title; the window class is not looked at. */
#include <X11/Xlib.h>
#include <stdint.h>
#include <string.h>

typedef struct { int left, top, right, bottom; } RECT;

static Display *display(void) {
	static Display *connection;
	if (!connection) connection = XOpenDisplay(NULL);
	return connection;
}

static Window find(Display *d, Window window, const char *title) {
	char *name = NULL;
	Window found = 0, root, parent, *children = NULL;
	unsigned int count, i;
	if (XFetchName(d, window, &name) && name) {
		if (strcmp(name, title) == 0) found = window;
		XFree(name);
	}
	if (!found && XQueryTree(d, window, &root, &parent, &children, &count)) {
		for (i = 0; i < count && !found; i++) found = find(d, children[i], title);
	}
	if (children) XFree(children);
	return found;
}

void *FindWindow(const char *className, const char *windowName) {
	Display *d = display();
	if (!d || !windowName) return NULL;
	return (void *)(intptr_t)find(d, DefaultRootWindow(d), windowName);
}

int IsWindowVisible(void *window) {
	XWindowAttributes attributes;
	return display() && XGetWindowAttributes(display(), (Window)(intptr_t)window, &attributes) && attributes.map_state == IsViewable;
}

int GetWindowRect(void *window, RECT *rect) {
	Display *d = display();
	Window root, child;
	int x, y;
	unsigned int width, height, border, depth;
	if (!d || !XGetGeometry(d, (Window)(intptr_t)window, &root, &x, &y, &width, &height, &border, &depth)) return 0;
	XTranslateCoordinates(d, (Window)(intptr_t)window, root, 0, 0, &x, &y, &child);
	rect->left = x;
	rect->top = y;
	rect->right = x + (int)width;
	rect->bottom = y + (int)height;
	return 1;
}

/* Only moves the window: the code passes SWP_NOSIZE | SWP_NOZORDER. */
int SetWindowPos(void *window, void *insertAfter, int x, int y, int cx, int cy, int flags) {
	Display *d = display();
	if (!d) return 0;
	XMoveWindow(d, (Window)(intptr_t)window, x, y);
	XFlush(d);
	return 1;
}
