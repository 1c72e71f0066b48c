using System.IO;
using System.Text;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartReleasesTheEmptyBankAsksForAnImportAndConfirmsTheExit()
	{
		string dir = Ui.NewFolder();
		var output = new StringBuilder();
		using (var program = Ui.Start(dir, "close", output))
		{
			Assert.True(program.WaitForExit(60000));
			program.WaitForExit();
			Assert.Equal(0, program.ExitCode);
		}
		Assert.True(File.Exists(Path.Combine(dir, "words.mdb")));
		string said = Ui.Text(output);
		Assert.Contains("特投背单词\n词库里还没有单词，是否现在导入？", said);
		Assert.Contains("英译汉=True 汉译英=False move=True update=True 不会的(0)|已会的(0)", said);
		Assert.Contains("特投背单词\n确定要退出吗？", said);
	}
}
