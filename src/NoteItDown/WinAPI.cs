/*
 * Declares the Win32 constants, structures and user32, kernel32 and shell32 entry points that the
 * program calls, plus one managed helper. GetIconForFile fills an SHFILEINFO through SHGetFileInfo
 * and wraps the icon handle it returns. COPYDATA is the block Program.Main fills and sends with
 * SendMessage and WM_COPYDATA to hand its arguments to a running instance.
 */
namespace NoteItDown {
	using System;
	using System.Text;
	using System.Runtime.InteropServices;
	using System.Drawing;
	internal class WinAPI {
		public const uint WS_CHILD = 0x40000000;
		public const uint WS_VISIBLE = 0x10000000;
		public const uint WS_TABSTOP = 0x00010000;
		public const uint WS_EX_CLIENTEDGE = 0x00000200;
		public const uint WS_CLIPCHILDREN = 0x02000000;

		public const uint WM_SIZE = 0x0005;
		public const uint WM_COPYDATA = 0x004A;
		public const uint WM_NOTIFY = 0x004E;
		public const uint WM_GETDLGCODE = 0x0087;
		public const uint WM_KEYDOWN = 0x0100;
		public const uint WM_KEYUP = 0x0101;
		public const uint WM_CHAR = 0x0102;
		public const uint WM_SYSCOMMAND = 0x0112;
		public const uint WM_DROPFILES = 0x0233;

		public const uint SW_RESTORE = 0x0009;

		public const uint SC_RESTORE = 0xF120;

		/// <summary>
		/// These DLGC values are separate bits, so they can be OR-ed into one WM_GETDLGCODE reply,
		/// e.g. DLGC_WANTARROWS | DLGC_WANTCHARS gives 0x0081.
		/// </summary>
		public const uint DLGC_WANTARROWS = 0x0001;
		public const uint DLGC_WANTTAB = 0x0002;
		public const uint DLGC_WANTALLKEYS = 0x0004;
		public const uint DLGC_HASSETSEL = 0x0008;
		public const uint DLGC_WANTCHARS = 0x0080;

		/// <summary>
		/// SHGFI_LARGEICON is zero, so OR-ing it with SHGFI_ICON leaves 0x100 and the large icon is
		/// what you get by default.
		/// </summary>
		public const uint SHGFI_ICON = 0x000000100;
		public const uint SHGFI_LARGEICON = 0x000000000;
		public const uint SHGFI_SMALLICON = 0x000000001;

		[DllImport("kernel32.dll")]
		public static extern IntPtr LoadLibrary(string lpLibFileName);
		[DllImport("kernel32.dll")]
		public static extern bool FreeLibrary(IntPtr hModule);
		[DllImport("kernel32.dll")]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

		/// <summary>
		/// Same user32 SendMessage entry point, with the last argument marshalled as a string for
		/// messages whose lParam points to text.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern uint SendMessageStr(IntPtr hWnd, UInt32 message, UInt32 data, string s);
		/// <summary>
		/// The handle and lParam keep the pointer size, so a pointer can be passed as lParam in a
		/// 32-bit or a 64-bit process.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern uint SendMessage(IntPtr hWnd, uint Msg, uint wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern IntPtr CreateWindowEx(uint dwExStyle, String lpClassName, string lpWindowName, uint dwStyle, uint x, uint y, uint width, uint height, IntPtr hWndParent, uint hMenu, IntPtr hInstance, string lpParam);

		[DllImport("user32.dll")]
		public static extern uint SetWindowPos(IntPtr hWnd, uint hWndInsertAfter, uint X, uint Y, uint cx, uint cy, uint uFlags);

		[DllImportAttribute("user32.dll")]
		internal static extern int ShowWindow(IntPtr hWnd, uint nCmdShow);

		[DllImportAttribute("user32.dll")]
		internal static extern int SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32")]
		public static extern int BringWindowToTop(IntPtr hWnd);

		[DllImport("user32.dll")]
		internal static extern int IsIconic(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern uint SetFocus(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern IntPtr GetFocus();

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int GetWindowTextLength(IntPtr hWnd);

		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern IntPtr GetWindow(HandleRef hWnd, int uCmd);

		/// <summary>
		/// Callback signature for EnumWindows: returning false stops the enumeration and true
		/// continues it.
		/// </summary>
		public delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);

		/// <summary>
		/// Returns the thread id, and the owning process id comes back through the out parameter.
		/// HandleRef keeps its wrapper object alive for the duration of the call.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int GetWindowThreadProcessId(HandleRef handle, out int processId);

		[DllImport("user32.dll")]
		public static extern int ShowScrollBar(IntPtr hwnd, int wBar, int bShow);

		[DllImport("shell32.dll")]
		public static extern void DragAcceptFiles(IntPtr hWnd, int fAccept);

		[DllImport("shell32.dll")]
		public static extern uint DragQueryFile(IntPtr hDrop, uint iFile, StringBuilder lpStr, uint ch);

		[DllImport("shell32.dll")]
		public static extern void DragFinish(IntPtr hDrop);

		/// <summary>
		/// Layout passed to SHGetFileInfo. The two ByValTStr fields are inline fixed-length buffers
		/// of 260 and 80 characters, so Marshal.SizeOf includes them in cbSizeFileInfo.
		/// </summary>
		public struct SHFILEINFO {
			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		};

		/// <summary>
		/// The values equal SHGFI_LARGEICON and SHGFI_SMALLICON, so GetIconForFile can OR the enum
		/// straight into the flags.
		/// </summary>
		public enum IconSize : int {
			Large = 0, // 32*32 Icon
			Small = 1  // 16*16 Icon
		}

		[DllImport("shell32.dll")]
		public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
		public static Icon GetIconForFile(string sFileName, IconSize isSize) {
			SHFILEINFO fiTemp = new SHFILEINFO();
			// The flags are SHGFI_ICON plus the size bit: Small gives 0x100 | 1 = 0x101, and Large
			// gives 0x100. The return value is ignored, and only hIcon is checked.
			SHGetFileInfo(sFileName, 0, ref fiTemp, (uint)Marshal.SizeOf(fiTemp), SHGFI_ICON | (uint)isSize);
			// A zero hIcon means no icon was retrieved, so null is returned instead of an Icon.
			if ((uint)fiTemp.hIcon > 0)
				return Icon.FromHandle(fiTemp.hIcon);
			else
				return null;
		}

		/// <summary>
		/// Matches the native COPYDATASTRUCT order: a caller value, the byte count, then a pointer
		/// to the data. Program.Main points lpData at an ANSI copy of its arguments joined with
		/// \x01.
		/// </summary>
		public struct COPYDATA {
			public IntPtr dwData;
			public uint cbData;
			public IntPtr lpData;
		};

	}
}
