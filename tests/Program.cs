using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using Xunit.Runner.InProc.SystemConsole;

// The tests share one window of the program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Program
{
	// "--program MODE" starts the program as a user would (Ui.Program); anything else runs the tests.
	static int Main(string[] args)
	{
		if (args.Length == 2 && args[0] == "--program")
			return Ui.Program(args[1]);
		int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
		if (Directory.Exists(Ui.Folders))
			Directory.Delete(Ui.Folders, true);
		// Teldevex's threads never end, and Mono's own end was seen to hang while the clipboard's watch
		// was inside Mono's X11 code: the process ends at once, with the tests' result.
		Console.Out.Flush();
		_exit(result);
		return result;
	}

	[DllImport("libc")]
	static extern void _exit(int status);
}
