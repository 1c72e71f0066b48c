using System.Diagnostics;
using System.IO;
using System.Linq;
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
	public void UpdateCheckShowsTheChangesAndDownloadsTheNewVersion()
	{
		string dir = Ui.NewFolder();
		byte[] offered = new byte[300000];
		new System.Random(81).NextBytes(offered);
		File.WriteAllBytes(Path.Combine(dir, "offered.exe"), offered);
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		var forum = Process.Start(new ProcessStartInfo("python3", "forum.py " + port + " 81 1.0.1 offered.exe \" 版本1.0.1\" 新增导出 修正导入 \" 版本1.0.0\" 首个版本")
		{
			WorkingDirectory = dir,
			UseShellExecute = false,
		});
		var output = new StringBuilder();
		Process program = null;
		try
		{
			program = Ui.Start(dir, "stay", output, "http://127.0.0.1:" + port + "/");
			Ui.Until(() => File.Exists(Path.Combine(dir, "teldevex_update.bat")));
			Assert.Contains("特投背单词（1.0.0 → 1.0.1）\n发现新版本，是否立即更新？\n\n 版本1.0.1\n新增导出\n修正导入\n", Ui.Text(output));
			Ui.Until(() => File.ReadAllBytes(Path.Combine(dir, "特投背单词_new.exe")).SequenceEqual(offered));
		}
		finally
		{
			program?.Kill();
			forum.Kill();
		}
	}
}
