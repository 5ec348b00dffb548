namespace NoteItDown {
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using System.Threading;
	using System.Resources;
	using NoteItDown.Properties;

	static class Program {
		[STAThread]
		static void Main(string[] args) {
			// Stored first so both the first instance and a forwarding second instance can use the
			// arguments.
			HlpMain.CmdLineArgs = args;
			Mutex instanceMutex = null; bool createdNew = false;
			try { instanceMutex = new Mutex( true, "Cyreria_NoteItDown_CreateMutex", out createdNew ); } catch { }
			// createdNew is false when the mutex already existed, meaning another instance is
			// running; it is also false when creating the mutex threw.
			if (!createdNew) {
				try {
					HlpMain.LoadingMutex = new Mutex( true, "Cyreria_NoteItDown_LoadingMutex" );
					// Waits up to 60 seconds for the running instance to release this mutex before
					// looking for its window.
					HlpMain.LoadingMutex.WaitOne( TimeSpan.FromSeconds( 60 ), true );
				} catch { }
				IntPtr hWnd = Fnc.GetCurrentInstanceWindowHandle();
				if (hWnd != IntPtr.Zero) {
					// Arguments are joined with \x01 as separator; the receiver must split on that
					// character.
					string str = string.Join( '\x01'.ToString(), args );
					WinAPI.COPYDATA MyData = new WinAPI.COPYDATA();
					MyData.dwData = IntPtr.Zero; // Dummy
					// The byte count of the ANSI string plus one for the terminating null.
					MyData.cbData = (uint)(System.Text.Encoding.Default.GetByteCount( str ) + 1); //for the \0
					MyData.lpData = Marshal.StringToHGlobalAnsi( str );
					IntPtr ptrCopyData = Marshal.AllocHGlobal( Marshal.SizeOf( MyData ) );
					Marshal.StructureToPtr( MyData, ptrCopyData, true );
					// SendMessage blocks until the receiver has handled the message, which is why
					// the buffer can be freed right after.
					WinAPI.SendMessage( hWnd, WinAPI.WM_COPYDATA, 0, ptrCopyData );
					Marshal.FreeHGlobal( ptrCopyData );
					Marshal.FreeHGlobal( MyData.lpData );
					Fnc.SwitchToInstance( hWnd );
					try { HlpMain.LoadingMutex.ReleaseMutex(); } catch { }
				}
				return;
			}
			// Held during start-up so that a second instance waits until this one is ready to take
			// WM_COPYDATA.
			try { HlpMain.LoadingMutex = new Mutex( true, "Cyreria_NoteItDown_LoadingMutex" ); } catch { }
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			Application.Run( new formMain() );
			// Released only after the main window closes, so for the whole run later starts are
			// detected as second instances.
			try { instanceMutex.ReleaseMutex(); } catch { }
		}
	}
}
