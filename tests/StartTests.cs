/*
 * Starts the program in a new folder with no word bank and checks that it creates words.mdb,
 * offers an import, shows the empty counts and confirms the exit.
 */
using System.IO;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartReleasesTheEmptyBankAsksForAnImportAndConfirmsTheExit()
	{
		string dir = Ui.NewFolder();
		string said = Ui.StartToEnd(dir, "close");
		Assert.True(File.Exists(Path.Combine(dir, "words.mdb")));
		Assert.Contains("特投背单词\n词库里还没有单词，是否现在导入？", said);
		Assert.Contains("英译汉=True 汉译英=False move=True update=True 不会的(0)|已会的(0)", said);
		Assert.Contains("特投背单词\n确定要退出吗？", said);
	}
}
