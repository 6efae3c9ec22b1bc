/*
 * Stand-in for the Windows host libraries (user32, gdi32, opengl32's wgl calls) on Linux under Mono.
 * Not part of Demo.exe on Windows. stubs/Demo.exe.config maps the DllImports here; every gl* call
 * goes through this library to Mesa's real libGL, and glu32 goes to libGLU.
 *
 * A device context is the window itself: under Mono's X11 driver a Control.Handle is an X window id.
 * The GLX context is made from that window's own visual on a Display connection of our own.
 * The display mode change and the cursor are a device: plain stand-ins.
 * PeekMessage lets Mono's WinForms handle the pending window events (Application.DoEvents).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <GL/glx.h>

#define PFD_DOUBLEBUFFER 0x00000001
#define PFD_TYPE_RGBA 0

typedef struct
{
	unsigned short nSize, nVersion;
	unsigned int dwFlags;
	unsigned char iPixelType, cColorBits, cRedBits, cRedShift, cGreenBits, cGreenShift, cBlueBits, cBlueShift;
	unsigned char cAlphaBits, cAlphaShift, cAccumBits, cAccumRedBits, cAccumGreenBits, cAccumBlueBits, cAccumAlphaBits;
	unsigned char cDepthBits, cStencilBits, cAuxBuffers, iLayerType, bReserved;
	unsigned int dwLayerMask, dwVisibleMask, dwDamageMask;
} PIXELFORMATDESCRIPTOR;

static Display *display ( void )
{
	static Display *dpy;

	if ( !dpy )
		dpy = XOpenDisplay ( NULL );
	return dpy;
}

/* the visual the window was made with: the only pixel format that can render into it */
static XVisualInfo *window_visual ( void *hdc )
{
	XWindowAttributes attributes;
	XVisualInfo info;
	int count;

	if ( !display ( ) || !XGetWindowAttributes ( display ( ), (Window)hdc, &attributes ) )
		return NULL;
	info.visualid = XVisualIDFromVisual ( attributes.visual );
	return XGetVisualInfo ( display ( ), VisualIDMask, &info, &count );
}

/* user32 */

void *GetDC ( void *hwnd )
{
	return hwnd;
}

int ShowCursor ( int show )
{
	static int count;

	return show ? ++count : --count;
}

int ChangeDisplaySettings ( void *devmode, unsigned int flags )
{
	return 0; /* DISP_CHANGE_SUCCESSFUL */
}

int PeekMessage ( void *msg, void *hwnd, unsigned int min, unsigned int max, unsigned int remove )
{
	static void *do_events;
	static void *( *invoke ) ( void *, void *, void **, void ** );

	if ( !do_events )
	{
		void *( *image_loaded ) ( const char * ) = dlsym ( RTLD_DEFAULT, "mono_image_loaded" );
		void *( *class_from_name ) ( void *, const char *, const char * ) = dlsym ( RTLD_DEFAULT, "mono_class_from_name" );
		void *( *method_from_name ) ( void *, const char *, int ) = dlsym ( RTLD_DEFAULT, "mono_class_get_method_from_name" );

		invoke = dlsym ( RTLD_DEFAULT, "mono_runtime_invoke" );
		do_events = method_from_name ( class_from_name ( image_loaded ( "System.Windows.Forms" ), "System.Windows.Forms", "Application" ), "DoEvents", 0 );
	}
	invoke ( do_events, NULL, NULL, NULL );
	return 0; /* the events were handled: none is left to translate and dispatch */
}

int TranslateMessage ( void *msg )
{
	return 0;
}

long DispatchMessage ( void *msg )
{
	return 0;
}

/* gdi32 */

int ChoosePixelFormat ( void *hdc, PIXELFORMATDESCRIPTOR *pfd )
{
	XVisualInfo *vi = window_visual ( hdc );
	int rgba = 0, doublebuffer = 0, depth = 0, format = 0;

	if ( !vi )
		return 0;
	glXGetConfig ( display ( ), vi, GLX_RGBA, &rgba );
	glXGetConfig ( display ( ), vi, GLX_DOUBLEBUFFER, &doublebuffer );
	glXGetConfig ( display ( ), vi, GLX_DEPTH_SIZE, &depth );
	if ( rgba == ( pfd->iPixelType == PFD_TYPE_RGBA ) && ( doublebuffer || !( pfd->dwFlags & PFD_DOUBLEBUFFER ) ) && depth >= pfd->cDepthBits )
		format = (int)vi->visualid;
	XFree ( vi );
	return format;
}

int SetPixelFormat ( void *hdc, int format, PIXELFORMATDESCRIPTOR *pfd )
{
	XVisualInfo *vi = window_visual ( hdc );
	int ok = vi && format != 0 && (int)vi->visualid == format;

	if ( vi )
		XFree ( vi );
	return ok;
}

/* opengl32: wgl */

void *wglCreateContext ( void *hdc )
{
	XVisualInfo *vi = window_visual ( hdc );
	GLXContext context;

	if ( !vi )
		return NULL;
	context = glXCreateContext ( display ( ), vi, NULL, True );
	XFree ( vi );
	return context;
}

int wglMakeCurrent ( void *hdc, void *context )
{
	if ( !display ( ) )
		return 0;
	return context ? glXMakeCurrent ( display ( ), (Window)hdc, context ) : glXMakeCurrent ( display ( ), None, NULL );
}

int wglDeleteContext ( void *context )
{
	if ( !context || !display ( ) )
		return 0;
	glXDestroyContext ( display ( ), context );
	return 1;
}

int wglSwapBuffers ( void *hdc )
{
	if ( !display ( ) )
		return 0;
	glXSwapBuffers ( display ( ), (Window)hdc );
	return 1;
}
