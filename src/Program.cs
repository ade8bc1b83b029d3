using System;
using System.Windows.Forms;

static class Program {
	/// <summary>
	/// The command line; LoadData takes the cache file from its first argument.
	/// </summary>
	internal static string[] Arguments = new string[0];

	[STAThread]
	static void Main(string[] args) {
		Arguments = args;
		Application.Run(new CacheEditorForm());
	}
}
