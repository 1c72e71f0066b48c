using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 特投背单词;

// Starts the program's window as Main does and answers its message boxes as a user would, with
// their first button (是, 确定), keeping what each said: its caption, a line break, its text.
static class Ui
{
	static readonly List<string> Said = new List<string>();
	static readonly HashSet<Form> seen = new HashSet<Form>();
	static readonly HashSet<Form> answered = new HashSet<Form>();
	// A box that says this is left open, its thread waiting, until Hold changes.
	public static string Hold;
	static readonly object starting = new object();
	static bool child;
	static Form1 form;

	// The one window of this test process, started on a UI thread of its own at first use:
	// a test process never closes it, since closing ends the process.
	public static Form1 Form
	{
		get
		{
			lock (starting)
			{
				if (form == null)
				{
					var shown = new ManualResetEvent(false);
					var thread = new Thread(() => Run(f => shown.Set()));
					thread.SetApartmentState(ApartmentState.STA);
					thread.IsBackground = true;
					thread.Start();
					shown.WaitOne();
				}
				return form;
			}
		}
	}

	// Main's start; afterShown runs once Form1's own Shown handler is done.
	static void Run(Action<Form1> afterShown)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		var timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += (s, e) => AnswerBoxes();
		timer.Start();
		form = new Form1();
		form.Shown += (s, e) => afterShown(form);
		Application.Run(form);
	}

	static void AnswerBoxes()
	{
		foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
		{
			var buttons = box.GetType().Name == "MessageBoxForm" ? (Button[])Field(box, "buttons") : null;
			if (buttons == null || buttons[0] == null)
				continue;
			// A box that another thread than the window's shows is marked so: the window is the
			// program's to touch on its own thread only.
			string said = (box.InvokeRequired ? "another thread: " : "") + box.Text + "\n" + Field(box, "msgbox_text");
			if (seen.Add(box))
			{
				lock (Said)
					Said.Add(said);
				if (child)
					Console.WriteLine(said);
			}
			// On the box's own thread: a box from a background thread waits in that thread's loop.
			if (said != Hold && answered.Add(box))
				box.BeginInvoke((Action)buttons[0].PerformClick);
		}
	}

	public static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
	}

	// A control or menu item of the window, by its designer name.
	public static T Get<T>(string name)
	{
		return (T)Field(Form, name);
	}

	// Runs on the window's thread, as a user's click does.
	public static void Do(Action action)
	{
		Form.Invoke(action);
	}

	public static string LastSaid()
	{
		lock (Said)
			return Said.LastOrDefault();
	}

	public static void Until(Func<bool> done)
	{
		for (int i = 0; i < 300 && !done(); i++)
			Thread.Sleep(100);
		Assert.True(done());
	}

	// Replaces the word bank as the import does, and shows the 不会的 list in 英译汉 with the box ticked.
	public static void Bank(params string[] lines)
	{
		Do(() =>
		{
			Get<ToolStripMenuItem>("英译汉EToolStripMenuItem").PerformClick();
			Get<ComboBox>("comboBox_knd").SelectedIndex = 0;
			Get<CheckBox>("checkBox_auto").Checked = true;
			Form.list2mdb(lines);
			Form.sw();
			Form.cnt();
		});
	}

	// The words of the current list, as the list shows them.
	public static string[] Words()
	{
		return Form.listBox_words.Items.Cast<string>().Select(w => w.Substring(0, w.IndexOf("　　　　　　　　　　"))).ToArray();
	}

	// The four choices A–D.
	public static string[] Choices()
	{
		return new[] { "button_A", "button_B", "button_C", "button_D" }.Select(b => Get<Button>(b).Text).ToArray();
	}

	public static string Combo()
	{
		var items = Get<ComboBox>("comboBox_knd").Items;
		return items[0] + "|" + items[1];
	}

	// The window's state as the program shows it, one line.
	static string State(Form1 f)
	{
		form = f;
		return "英译汉=" + Get<ToolStripMenuItem>("英译汉EToolStripMenuItem").Checked
			+ " 汉译英=" + Get<ToolStripMenuItem>("汉译英CToolStripMenuItem").Checked
			+ " move=" + Get<CheckBox>("checkBox_auto").Checked
			+ " update=" + Get<ToolStripMenuItem>("自动更新UToolStripMenuItem").Checked
			+ " " + Combo();
	}

	// The program started by a user in a child process (Program.Main with --program): it prints
	// what its boxes say and its state after the start, then, but in mode "stay", closes.
	// In mode "settings" the user first picks 汉译英, unticks the box and unticks 自动检测更新.
	public static int Program(string mode)
	{
		child = true;
		Run(f =>
		{
			if (mode == "settings")
			{
				Get<ToolStripMenuItem>("汉译英CToolStripMenuItem").PerformClick();
				Get<CheckBox>("checkBox_auto").Checked = false;
				Get<ToolStripMenuItem>("自动更新UToolStripMenuItem").PerformClick();
			}
			Console.WriteLine(State(f));
			if (mode != "stay")
				f.Close();
		});
		return 0;
	}

	// A folder of its own holding a copy of the program without its word bank: this test program
	// named 背单词.exe, with the program's launcher named 背单词 to match.
	public static readonly string Folders = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

	public static string NewFolder()
	{
		string dir = Path.Combine(Folders, Guid.NewGuid().ToString());
		Directory.CreateDirectory(Path.Combine(dir, "home"));
		foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => !f.EndsWith("words.mdb")))
			Copy(file, Path.Combine(dir, Path.GetFileName(file)));
		Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(dir, "背单词.exe"));
		Copy(Path.Combine(dir, Application.ProductName), Path.Combine(dir, "背单词"));
		chmod(Path.Combine(dir, "背单词"), Convert.ToInt32("755", 8));
		return dir;
	}

	// Mono's File.Copy (sendfile) was seen to spin for ever here, its copy one block short: files are
	// copied through streams, and the launcher made executable again.
	static void Copy(string from, string to)
	{
		using (var source = File.OpenRead(from))
		using (var target = File.Create(to))
			source.CopyTo(target);
	}

	[DllImport("libc")]
	static extern int chmod(string path, int mode);

	// Starts the program in that folder, with the folder's home for its settings; out gathers its output.
	public static Process Start(string dir, string mode, StringBuilder output, string proxy = null)
	{
		var info = new ProcessStartInfo(Path.Combine(dir, "背单词"), "背单词.exe --program " + mode)
		{
			WorkingDirectory = dir,
			UseShellExecute = false,
			RedirectStandardOutput = true,
			StandardOutputEncoding = Encoding.UTF8,
		};
		info.EnvironmentVariables["HOME"] = Path.Combine(dir, "home");
		info.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
		if (proxy != null)
			info.EnvironmentVariables["http_proxy"] = proxy;
		var p = Process.Start(info);
		p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
		p.BeginOutputReadLine();
		return p;
	}

	// Starts the program in that folder and waits for it to end; gives its output.
	public static string StartToEnd(string dir, string mode)
	{
		var output = new StringBuilder();
		using (var program = Start(dir, mode, output))
		{
			Assert.True(program.WaitForExit(60000));
			program.WaitForExit();
			Assert.Equal(0, program.ExitCode);
		}
		return Text(output);
	}

	public static string Text(StringBuilder output)
	{
		lock (output)
			return output.ToString();
	}
}
