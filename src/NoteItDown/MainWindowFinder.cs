/*
 * Finds a top-level window of a given process whose title is exactly "NoteItDown". FindMainWindow
 * stores the process id, then EnumWindows calls EnumWindowsCallback for each window until one
 * matches. The match is kept in bestHandle, and zero is returned if no window matches.
 */
namespace NoteItDown {
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	internal class MainWindowFinder {
		IntPtr bestHandle;
		int processId;

		bool EnumWindowsCallback(IntPtr handle, IntPtr extraParameter) {
			int processId;
			WinAPI.GetWindowThreadProcessId( new HandleRef( this, handle ), out processId );
			if (processId == this.processId && IsMainWindow( handle )) {
				this.bestHandle = handle;
				return false;
			}
			return true;
		}

		public IntPtr FindMainWindow(int processId) {
			this.bestHandle = IntPtr.Zero;
			this.processId = processId;
			WinAPI.EnumThreadWindowsCallback callback = new WinAPI.EnumThreadWindowsCallback( EnumWindowsCallback );
			WinAPI.EnumWindows( callback, IntPtr.Zero );
			// Keeps the delegate alive until EnumWindows returns, since native code still calls it
			// during the enumeration.
			GC.KeepAlive( callback );
			return this.bestHandle;
		}

		private bool IsMainWindow(IntPtr hWnd) {
			int len = WinAPI.GetWindowTextLength( hWnd );
			StringBuilder str = new StringBuilder( len + 1 );
			WinAPI.GetWindowText( hWnd, str, str.Capacity );
			return str.ToString() == "NoteItDown";
		}
	}
}
