namespace NoteItDown {
	using System.Threading;

	/// <summary>
	/// Start-up state that Program.Main hands on to formMain: the command line and the mutex that
	/// a second instance waits on until the notes are loaded.
	/// </summary>
	internal static class HlpMain {
		public static string[] CmdLineArgs = new string[0];
		public static Mutex LoadingMutex;
	}
}
