/*
 * Tests of the word bank through the one shared window: each test replaces the bank with Ui.Bank
 * or the import window, clicks on the window's thread, then reads back the list, the asked word,
 * the four choices A–D and the combo box's counts. Lines starting with * go to 已会的 and the rest to
 * 不会的. Ui answers each message box, and Ui.LastSaid gives its caption and text.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 特投背单词;

public class WordBankTests
{
	/// <summary>
	/// English to Chinese: looking up the asked word tells the right choice from the wrong ones.
	/// </summary>
	static readonly Dictionary<string, string> bank = new Dictionary<string, string>
	{
		{ "apple", "苹果" }, { "book", "书" }, { "cat", "猫" }, { "dog", "狗" }, { "egg", "蛋" },
	};

	static string Label()
	{
		return Ui.Get<Label>("label_word").Text;
	}

	/// <summary>
	/// Goes through Ui.Do, so the click runs on the window's thread.
	/// </summary>
	static void Click(string name)
	{
		Ui.Do(() => Ui.Get<Button>(name).PerformClick());
	}

	[Fact]
	public void ImportWindowReplacesTheBankAndRefreshesTheLists()
	{
		var form = Ui.Form;
		Ui.Bank("old|旧");
		Ui.Do(() => Ui.Get<ToolStripMenuItem>("导入词库IToolStripMenuItem").PerformClick());
		var imp = (frmImp)Ui.Field(form, "fi");
		Assert.True(form.importing);
		// The blank line is skipped and *egg goes to the known list, so the counts become 2 and 1.
		Ui.Do(() =>
		{
			((TextBox)Ui.Field(imp, "textBox_words")).Lines = new[] { "apple|苹果", "", "*egg|蛋", "book|书" };
			((Button)Ui.Field(imp, "button_imp")).PerformClick();
		});
		// Clicking 导入 closed the window, and its FormClosed handler cleared importing.
		Assert.True(imp.IsDisposed);
		Assert.False(form.importing);
		Assert.Equal("不会的(2)|已会的(1)", Ui.Combo());
		Assert.Equal(new[] { "apple", "book" }, Ui.Words().OrderBy(w => w));
		Assert.Contains(Label(), new[] { "apple", "book" });
	}

	[Fact]
	public void RightChoiceMovesTheWordToKnownAndAWrongOneShowsTheAnswer()
	{
		Ui.Bank(bank.Select(w => w.Key + "|" + w.Value).ToArray());
		string word = Label();
		Assert.Contains(word, bank.Keys);
		Assert.Contains(bank[word], Ui.Choices());
		Assert.All(Ui.Choices(), c => Assert.Contains(c, bank.Values));
		// Finds which of A–D holds the right meaning and clicks that button, so the word moves
		// from 5|0 to 4|1.
		Click("button_" + "ABCD"[Array.IndexOf(Ui.Choices(), bank[word])]);
		Assert.Equal("特投背单词\n恭喜！正确。", Ui.LastSaid());
		Assert.Equal("不会的(4)|已会的(1)", Ui.Combo());
		Assert.DoesNotContain(word, Ui.Words());

		// Draws another word while every choice equals the answer, so that a wrong choice exists.
		while (Ui.Choices().All(c => c == bank[Label()]))
			Click("button_huan");
		word = Label();
		Click("button_" + "ABCD"[Array.FindIndex(Ui.Choices(), c => c != bank[word])]);
		// A wrong choice shows the word and its meaning but leaves the counts at 4 and 1.
		Assert.Equal("特投背单词\n" + word + " " + bank[word], Ui.LastSaid());
		Assert.Equal("不会的(4)|已会的(1)", Ui.Combo());
	}

	[Fact]
	public void AnotherWordAndTheChoicesComeFromTheWholeBank()
	{
		// Ten words to learn, so that the list does not scroll, and 110 known ones.
		Ui.Bank(Enumerable.Range(1, 120).Select(i => (i > 10 ? "*" : "") + "w" + i + "|词" + i).ToArray());
		var words = new HashSet<string>();
		var choices = new HashSet<string>();
		for (int i = 0; i < 200; i++)
		{
			Click("button_huan");
			words.Add(Label());
			choices.UnionWith(Ui.Choices());
		}
		// Only the ten unknown words are asked, and 200 draws reach all of them.
		Assert.Equal(10, words.Count);
		// Ten asked words give at most ten meanings, so more than 60 distinct choices can only
		// come from the whole 120-word bank.
		Assert.True(choices.Count > 60, choices.Count + " choices drawn");
	}

	[Fact]
	public void ChoicesAreDrawnWhenDeletedWordsLeaveGapsInTheIds()
	{
		var form = Ui.Form;
		Ui.Bank(bank.Select(w => w.Key + "|" + w.Value).ToArray());
		// As 词库管理 does: the bank is edited outside the program, then reloaded.
		Ui.Do(() =>
		{
			form.conn.Open();
			// Leaves only dog and egg, as the later assertion expects, so the remaining ids no
			// longer start at 1.
			new OleDbCommand("delete from 单词 where id<=3", form.conn).ExecuteNonQuery();
			form.conn.Close();
		});
		// BeginInvoke with a 30-second wait, rather than Ui.Do, makes the test fail instead of
		// hanging if drawing choices over the gaps never returns.
		Assert.True(form.BeginInvoke((Action)(() => { form.sw(); form.cnt(); })).AsyncWaitHandle.WaitOne(30000), "the quiz does not come back");
		Assert.Equal("不会的(2)|已会的(0)", Ui.Combo());
		Assert.All(Ui.Choices(), c => Assert.Contains(c, new[] { "狗", "蛋" }));
	}

	[Fact]
	public void WordsMoveBetweenTheListsAndForgettingShowsTheAnswer()
	{
		Ui.Bank("apple|苹果", "book|书", "*egg|蛋");
		// Moves the asked word to the known list: 2|1 becomes 1|2.
		Click("button_sign");
		Assert.Equal("不会的(1)|已会的(2)", Ui.Combo());

		// In the known list the button and the check box name the move back to 不会.
		Ui.Do(() => Ui.Get<ComboBox>("comboBox_knd").SelectedIndex = 1);
		Assert.Equal("移至“不会”", Ui.Get<Button>("button_sign").Text);
		Assert.StartsWith("答错的自动移至不会", Ui.Get<CheckBox>("checkBox_auto").Text);
		Assert.Equal(2, Ui.Words().Length);
		string word = Label();
		// Forgetting shows the answer and moves the word back: 1 known becomes 2 unknown again.
		Click("button_cant");
		Assert.Equal("特投背单词\n" + word + " " + bank[word], Ui.LastSaid());
		Assert.Equal("不会的(2)|已会的(1)", Ui.Combo());
		Assert.DoesNotContain(word, Ui.Words());
	}

	[Fact]
	public void ChineseToEnglishListsTheChineseAndOffersTheEnglish()
	{
		Ui.Bank("apple|苹果", "book|书");
		Ui.Do(() => Ui.Get<ToolStripMenuItem>("汉译英CToolStripMenuItem").PerformClick());
		Assert.False(Ui.Get<ToolStripMenuItem>("英译汉EToolStripMenuItem").Checked);
		Assert.Equal(new[] { "书", "苹果" }, Ui.Words().OrderBy(w => w));
		Assert.Contains(Label(), new[] { "书", "苹果" });
		Assert.All(Ui.Choices(), c => Assert.Contains(c, new[] { "apple", "book" }));
	}

	[Fact]
	public void ExportWritesTheBankTheWordBookAndTheImportLayout()
	{
		var form = Ui.Form;
		Ui.Bank("apple|苹果", "*egg|蛋");
		string dir = Ui.NewFolder();
		Ui.Do(() =>
		{
			// The extension picks the format: .mdb is a byte copy of words.mdb, .txt puts each
			// word and meaning on its own line with a trailing space, .dat writes the import
			// layout.
			form.WriteFile(Path.Combine(dir, "export.mdb"));
			form.WriteFile(Path.Combine(dir, "export.txt"));
			form.WriteFile(Path.Combine(dir, "export.dat"));
		});
		Assert.Equal(File.ReadAllBytes("words.mdb"), File.ReadAllBytes(Path.Combine(dir, "export.mdb")));
		Assert.Equal(new[] { "apple ", "苹果 ", "egg ", "蛋 " }, File.ReadAllText(Path.Combine(dir, "export.txt")).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
		string[] dat = File.ReadAllLines(Path.Combine(dir, "export.dat"));
		Assert.Equal(new[] { "apple |苹果 |", "*egg |蛋 |" }, dat);

		// Re-importing the .dat gives the same split, so trailing spaces and the final | are
		// accepted.
		Ui.Bank(dat);
		Assert.Equal("不会的(1)|已会的(1)", Ui.Combo());
		Assert.Equal(new[] { "apple" }, Ui.Words());
	}

	[Fact]
	public void StartReadsWordsDatIntoTheBankAndRemovesIt()
	{
		string dir = Ui.NewFolder();
		// Import lines with spaces and a blank line: at start they become 2 to learn and 1 known,
		// and the file is deleted.
		File.WriteAllLines(Path.Combine(dir, "words.dat"), new[] { "apple |苹果 |", "", "*egg |蛋 |", "book|书" });
		Assert.Contains("不会的(2)|已会的(1)", Ui.StartToEnd(dir, "close"));
		Assert.False(File.Exists(Path.Combine(dir, "words.dat")));
	}
}
