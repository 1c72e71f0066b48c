using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class TeldevexTests
{
	[Fact]
	public void AboutShowsTheVersion()
	{
		Ui.Do(() => Ui.Get<ToolStripMenuItem>("关于ToolStripMenuItem").PerformClick());
		Assert.Equal("关于特投背单词\n版本：1.0.0\n特投工作室出品\nwww.rallator.example", Ui.LastSaid());
	}

	[Fact]
	public void RegistrationRefusesWrongCodesAndTheProgramStaysUnregistered()
	{
		var form = Ui.Form;
		var offline = Ui.Get<ToolStripMenuItem>("离线方式FToolStripMenuItem");
		// Mono's X11 clipboard cannot be read from two threads at once: the program's watch on the
		// clipboard is kept waiting on its answer while 离线方式 reads the clipboard.
		Ui.Hold = "特投背单词\n激活失败，激活码已过期。";
		try
		{
			Ui.Do(() => Clipboard.SetText("【特投激活码】0123456789"));
			Ui.Until(() => Ui.LastSaid() == Ui.Hold);

			string request = null;
			Ui.Do(() =>
			{
				Clipboard.SetText("你好");
				offline.PerformClick();
				request = Clipboard.GetText();
			});
			Assert.StartsWith("【注册申请】\r\n软件名称：特投背单词\r\n机器码：", request);
			Assert.StartsWith("特投背单词\n已自动复制相关信息。", Ui.LastSaid());

			Ui.Do(() =>
			{
				Clipboard.SetText("RALLATOR 0123456789");
				offline.PerformClick();
			});
			Assert.Equal("特投背单词\n激活码错误。", Ui.LastSaid());
		}
		finally
		{
			Ui.Hold = null;
			// The held box is closed before the window is used again: a box opened over it would keep
			// it open, and the window disabled.
			Ui.Until(() => form.Enabled);
		}
		Assert.Equal("", ((Teldevex)Ui.Field(form, "teldevex")).GetSetting("register"));
		Assert.EndsWith("未注册", form.Text);
	}

	[Fact]
	public void SettingsSurviveARestart()
	{
		string dir = Ui.NewFolder();
		Ui.StartToEnd(dir, "settings");
		Assert.Contains("英译汉=False 汉译英=True move=False update=False", Ui.StartToEnd(dir, "close"));
	}

	[Fact]
	public void ASecondStartSaysSoAndEnds()
	{
		string dir = Ui.NewFolder();
		var first = new StringBuilder();
		var second = new StringBuilder();
		using (var program = Ui.Start(dir, "stay", first))
		{
			try
			{
				Ui.Until(() => Ui.Text(first).Contains("英译汉="));
				using (var again = Ui.Start(dir, "stay", second))
				{
					Assert.True(again.WaitForExit(60000));
					again.WaitForExit();
					Assert.Equal(0, again.ExitCode);
				}
				Assert.Contains("特投背单词\n已经打开了哦！", Ui.Text(second));
				Assert.False(program.HasExited);
			}
			finally
			{
				program.Kill();
			}
		}
	}

	[Fact]
	public void UpdateCheckShowsTheChangesAndDownloadsTheNewVersionOverHttps()
	{
		string dir = Ui.NewFolder();
		byte[] offered = new byte[300000];
		new System.Random(81).NextBytes(offered);
		File.WriteAllBytes(Path.Combine(dir, "offered.exe"), offered);
		string said = Update(dir, "offered.exe");
		Assert.Contains("特投背单词（1.0.0 → 1.0.1）\n发现新版本，是否立即更新？\n\n 版本1.0.1\n新增导出\n修正导入\n", said);
		Assert.Equal(offered, File.ReadAllBytes(Path.Combine(dir, "特投背单词_new.exe")));
		Assert.True(File.Exists(Path.Combine(dir, "teldevex_update.bat")));
		// Mono cannot start the update script: the program says so.
		Assert.Contains("特投背单词\n更新失败：", said);
		Assert.DoesNotContain("another thread", said);
	}

	[Fact]
	public void AFailedDownloadIsShown()
	{
		string dir = Ui.NewFolder();
		Assert.Contains("特投背单词\n更新失败：", Update(dir, "missing.exe"));
		Assert.False(File.Exists(Path.Combine(dir, "teldevex_update.bat")));
	}

	// Starts the forum's stand-in (stubs/forum.py) offering that file, trusts its certificate, and
	// the program with http_proxy pointing at it; gives what the program said once it says 更新失败.
	static string Update(string dir, string file)
	{
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		var forum = Process.Start(new ProcessStartInfo("python3", "forum.py " + port + " 81 1.0.1 " + file + " \" 版本1.0.1\" 新增导出 修正导入 \" 版本1.0.0\" 首个版本")
		{
			WorkingDirectory = dir,
			UseShellExecute = false,
		});
		var output = new StringBuilder();
		Process program = null;
		try
		{
			Ui.Until(() => Listening(port));
			var trust = new ProcessStartInfo("cert-sync", "--user forum.crt") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
			trust.EnvironmentVariables["HOME"] = Path.Combine(dir, "home");
			trust.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
			using (var sync = Process.Start(trust))
			{
				sync.StandardOutput.ReadToEnd();
				sync.WaitForExit();
				Assert.Equal(0, sync.ExitCode);
			}
			program = Ui.Start(dir, "stay", output, "http://127.0.0.1:" + port + "/");
			Ui.Until(() => Ui.Text(output).Contains("更新失败："));
			return Ui.Text(output);
		}
		finally
		{
			program?.Kill();
			forum.Kill();
		}
	}

	static bool Listening(int port)
	{
		try
		{
			new TcpClient("127.0.0.1", port).Close();
			return true;
		}
		catch (SocketException)
		{
			return false;
		}
	}
}
