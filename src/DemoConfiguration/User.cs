/*
 * Declares the user32 entry points for a non-blocking message pump (PeekMessage with PM_REMOVE,
 * then TranslateMessage and DispatchMessage), cursor display, device contexts and display mode
 * changes, along with the MSG and DEVMODE layouts they marshal. ChangeResolution builds a DEVMODE
 * that marks only width and height as set and asks for a temporary mode change.
 */
using System;
using System.Runtime.InteropServices;

namespace Demo
{
	// The user32 calls of the Engine

	public class User
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct WinMessage
		{
			public IntPtr hWnd;
			public uint message;
			public IntPtr wParam;
			public IntPtr lParam;
			public uint time;
			public int pt_x;
			public int pt_y;
		}

		/// <summary>
		/// The Ansi layout with 32-character inline strings matches the ANSI DEVMODE that the Ansi
		/// ChangeDisplaySettings import passes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct DevMode
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string dmDeviceName;
			public short dmSpecVersion;
			public short dmDriverVersion;
			public short dmSize;
			public short dmDriverExtra;
			public int dmFields;
			public int dmPositionX;
			public int dmPositionY;
			public int dmDisplayOrientation;
			public int dmDisplayFixedOutput;
			public short dmColor;
			public short dmDuplex;
			public short dmYResolution;
			public short dmTTOption;
			public short dmCollate;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string dmFormName;
			public short dmLogPixels;
			public int dmBitsPerPel;
			public int dmPelsWidth;
			public int dmPelsHeight;
			public int dmDisplayFlags;
			public int dmDisplayFrequency;
		}

		public const uint PM_REMOVE = 0x0001;
		public const int DM_PELSWIDTH = 0x00080000;
		public const int DM_PELSHEIGHT = 0x00100000;
		public const int CDS_FULLSCREEN = 0x00000004;

		[DllImport("user32.dll")]
		public static extern bool PeekMessage ( out WinMessage msg, int hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg );
		[DllImport("user32.dll")]
		public static extern bool TranslateMessage ( ref WinMessage msg );
		[DllImport("user32.dll")]
		public static extern IntPtr DispatchMessage ( ref WinMessage msg );
		[DllImport("user32.dll")]
		public static extern int ShowCursor ( bool show );
		[DllImport("user32.dll")]
		public static extern IntPtr GetDC ( IntPtr hWnd );
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern int ChangeDisplaySettings ( ref DevMode devMode, int flags );
		/// <summary>
		/// The pointer overload lets IntPtr.Zero be passed, which returns the display to its
		/// registry settings.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int ChangeDisplaySettings ( IntPtr devMode, int flags );

		public static bool ChangeResolution ( int width, int height )
		{
			DevMode mode = new DevMode ( );

			// dmSize tells Windows which DEVMODE layout it received, and dmFields limits the
			// change to width and height, so colour depth and refresh rate stay as they are.
			mode.dmSize = (short)Marshal.SizeOf ( mode );
			mode.dmPelsWidth = width;
			mode.dmPelsHeight = height;
			mode.dmFields = DM_PELSWIDTH | DM_PELSHEIGHT;

			// CDS_FULLSCREEN makes the mode temporary; zero is DISP_CHANGE_SUCCESSFUL, so any
			// failure code gives false.
			return ChangeDisplaySettings ( ref mode, CDS_FULLSCREEN ) == 0;
		}
	}
}
