/*
 * Runs a vocabulary quiz over the 单词 table in words.mdb. Each row has English, Chinese and a text
 * mark that is '0' for unknown and '1' for known. sw() loads the words for the current list
 * (unknown or known) and the current direction into listBox_words, then picks one at random.
 * Picking a word makes listBox_words_SelectedIndexChanged build four choices, and answer(),
 * button_cant_Click and button_sign_Click can move the word between lists. The shared conn is
 * opened and closed around each database step, and list2mdb, ExportWords and the hide/show helpers
 * move words and file attributes between words.mdb, words.dat and text files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Diagnostics;

namespace 特投背单词
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every call for registration, help, about, update checks, settings and exit goes through
        /// this one instance.
        /// </summary>
        Teldevex teldevex;
        /// <summary>
        /// The four answer buttons in A–D order, filled in Form1_Load. The index t points into this
        /// array.
        /// </summary>
        Button[] ans;
        /// <summary>
        /// Row count of the whole 单词 table, refreshed by sw(). cnt() subtracts the visible list
        /// size from it to get the other list's size.
        /// </summary>
        int total;
        frmImp fi;
        /// <summary>
        /// An index into ans, from 0 to 3, telling which button holds ch.
        /// </summary>
        int t;//正确答案
        string ch;//中文解释
        /// <summary>
        /// This is the database id parsed from the selected list item, not its position in the
        /// list. button_sign_Click uses it as the row to update.
        /// </summary>
        int num;//单词的index
        string word;//当前选中单词
        /// <summary>
        /// Shared by every database step in this form. Each method opens it and closes it again
        /// before returning, so no two steps may overlap on it.
        /// </summary>
        public OleDbConnection conn = new OleDbConnection(@"provider=Microsoft.Jet.OLEDB.4.0;data source=" + Application.StartupPath + @"\words.mdb");
        /// <summary>
        /// Starts at 1 rather than the initial -1, so that Form1_Shown setting index 0 counts as a
        /// change and triggers the first sw().
        /// </summary>
        int lastSel = 1;
        /// <summary>
        /// While true, Form1_Activated passes focus on to the import window fi.
        /// </summary>
        public bool importing = false;
        public Form1()
        {
            InitializeComponent();
            teldevex = new Teldevex(this, 81, true, true, true, "Teldevex\\特投背单词", "zhuce", 52);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // When registered, the menu caption gets the prefix "已" and the menu is disabled.
            if (teldevex.reged)
            {
                注册RToolStripMenuItem.Text = "已" + 注册RToolStripMenuItem.Text;
                注册RToolStripMenuItem.Enabled = false;
            }
            // Each saved value is read with the control's current state as the second argument,
            // and is compared to "True". Any other stored text gives an unchecked item.
            自动更新UToolStripMenuItem.Checked = "True".Equals(teldevex.GetSetting("Update", 自动更新UToolStripMenuItem.Checked.ToString(), "name"));
            英译汉EToolStripMenuItem.Checked = "True".Equals(teldevex.GetSetting("YYH", 英译汉EToolStripMenuItem.Checked.ToString(), "name"));
            汉译英CToolStripMenuItem.Checked = "True".Equals(teldevex.GetSetting("HYY", 汉译英CToolStripMenuItem.Checked.ToString(), "name"));
            checkBox_auto.Checked = "True".Equals(teldevex.GetSetting("move", checkBox_auto.Checked.ToString(), "name"));
            // The order here must match answer(0..3) in the button handlers.
            ans = new Button[] { button_A, button_B, button_C, button_D };
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the direction and auto-move choices are saved on close. The update choice is
            // saved right when it is clicked.
            teldevex.SaveSetting("YYH", 英译汉EToolStripMenuItem.Checked.ToString(), "name");
            teldevex.SaveSetting("HYY", 汉译英CToolStripMenuItem.Checked.ToString(), "name");
            teldevex.SaveSetting("move", checkBox_auto.Checked.ToString(), "name");
            
            Teldevex.Exit(teldevex);
        }

        private void 在线方式OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teldevex.OpenReg();
        }
        private void 离线方式FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teldevex.RegOffline();
        }
        private void 查看帮助VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teldevex.OpenHelp();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teldevex.About();
        }

        private void 以上均免费ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void comboBox_knd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box also raises this event when it is set to its current index. The check
            // makes sure sw() only reloads when the list really changes.
            if (comboBox_knd.SelectedIndex!=lastSel)
            {
                lastSel = comboBox_knd.SelectedIndex;
                if (comboBox_knd.SelectedIndex == 0)
                {
                    // Index 0 shows unknown words, so the button and checkbox say "move to known"
                    // and "answered right". Index 1 swaps the captions to "move to unknown" and
                    // "answered wrong".
                    button_sign.Text = button_sign.Text.Replace("不会", "已会");
                    checkBox_auto.Text = checkBox_auto.Text.Replace("不会", "已会").Replace("答错", "答对");
                }
                else
                {
                    button_sign.Text = button_sign.Text.Replace("已会", "不会");
                    checkBox_auto.Text = checkBox_auto.Text.Replace("已会", "不会").Replace("答对", "答错");
                }
                sw();
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 自动更新UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item has no check-on-click in the designer, so it is toggled here. That toggle
            // raises CheckedChanged, which copies the new state into teldevex.AutoUpdate.
            自动更新UToolStripMenuItem.Checked = !自动更新UToolStripMenuItem.Checked;
            teldevex.SaveSetting("Update", 自动更新UToolStripMenuItem.Checked.ToString(), "name");
        }

        private void 自动更新UToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            teldevex.AutoUpdate = 自动更新UToolStripMenuItem.Checked;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!teldevex.Restarting())//重启不提示
                if (DialogResult.Cancel == MessageBox.Show("确定要退出吗？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    e.Cancel = true;
        }

        private void 英译汉EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the item that is already checked leaves both items as they are, but the
            // list is still reloaded.
            if (!英译汉EToolStripMenuItem.Checked)
            {
                英译汉EToolStripMenuItem.Checked = true;
                汉译英CToolStripMenuItem.Checked = false;
            }
            sw();
        }

        private void 汉译英CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!汉译英CToolStripMenuItem.Checked)
            {
                汉译英CToolStripMenuItem.Checked = true;
                英译汉EToolStripMenuItem.Checked = false;
            }
            sw();
        }

        private void 导出词库OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(DialogResult.OK==saveFileDialog1.ShowDialog())
            {
                WriteFile(saveFileDialog1.FileName);
            }
        }
        /// <summary>
        /// 更新目前词库
        /// </summary>
        public void list2mdb(List<string> allList)
        {
            list2mdb(allList.ToArray());
        }
        /// <summary>
        /// Adds each line as a new row, then closes conn. Example: "*apple |苹果 |" splits into
        /// "*apple ", "苹果 " and "", which gives 英文 "apple", 中文 "苹果" and 标记 "1". words.dat is
        /// deleted before the insert loop, so the same file is not imported again on the next
        /// start.
        /// </summary>
        public void list2mdb(string[] allList)
        {
            File.Delete("words.dat");
            Teldevex.ReleaseFile("words.mdb", null, true, null);
            conn.Open();
            foreach (var item in allList)
            {
                try
                {
                    // Expected line format: an optional leading "*", then the English, "|", the
                    // Chinese. A "*" marks the word as known (mark "1"). A line with no "|" is
                    // skipped, as a failed insert is.
                    string[] ss = item.Split('|');
                    if (ss.Length < 2) continue;
                    string sql = "insert into 单词 (英文,中文,标记) values (?,?,?)";
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@英文", ss[0].Trim().TrimStart('*'));
                    cmd.Parameters.AddWithValue("@中文", ss[1].Trim());
                    cmd.Parameters.AddWithValue("@标记", item.Trim().StartsWith("*") ? "1" : "0");
                    cmd.ExecuteNonQuery();
                }
                catch (OleDbException)
                {

                }
            }
            conn.Close();
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
            // Update checks are switched off during startup and reloaded from the setting at the
            // end of this method. The form stays disabled until the first load is done.
            teldevex.AutoUpdate = false;
            this.Enabled = false;
            Teldevex.ReleaseFile("words.mdb", null, false, null);
            // A words.dat file left next to the program is taken as a text word list. It is first
            // made visible, then moved into words.mdb by list2mdb, which also deletes it.
            if(File.Exists("words.dat"))
            {
                this.Enabled = false;
                string s = this.Text;
                this.Text = "数据升级中，请稍等片刻。。。";
                ShowFile("words.dat");
                list2mdb(new List<string>(File.ReadAllLines("words.dat", Encoding.Default)));
                this.Text = s;
                this.Enabled = true;
            }
            // Setting index 0 fires comboBox_knd_SelectedIndexChanged, which runs sw(). So the
            // list is filled before cnt() and the empty-list check below.
            comboBox_knd.SelectedIndex = 0;
            cnt();
            this.Enabled = true;
            if(listBox_words.Items.Count<=0 &&
                DialogResult.Yes==MessageBox.Show("词库里还没有单词，是否现在导入？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                导入词库IToolStripMenuItem_Click(sender, null);
            menuStrip1.Show();
            // Reads the same "Update" setting as Form1_Load, so auto-update follows the saved
            // choice again after startup.
            teldevex.AutoUpdate = "True".Equals(teldevex.GetSetting("Update", 自动更新UToolStripMenuItem.Checked.ToString(), "name"));
        }
        /// <summary>
        /// Fills in both combo box counts from the visible list and total. Example: total 50 with
        /// 12 items shown under index 0 gives "不会的(12)" and "已会的(38)". Any other index, such as -1,
        /// leaves the captions as they are.
        /// </summary>
        public void cnt()
        {
            if (comboBox_knd.SelectedIndex == 0)
            {
                comboBox_knd.Items[0] = "不会的(" + listBox_words.Items.Count + ")";
                comboBox_knd.Items[1] ="已会的(" + (total - listBox_words.Items.Count) + ")";
            }
            else
                if(comboBox_knd.SelectedIndex==1)
            {
                comboBox_knd.Items[0] = "不会的(" + (total - listBox_words.Items.Count) + ")";
                comboBox_knd.Items[1] = "已会的(" + listBox_words.Items.Count + ")";

            }
        }
        private void loading()
        {

        }
        /// <summary>
        /// Does nothing when words.mdb does not exist in the current directory. Otherwise it counts
        /// the rows, loads the current list and direction, and ends by picking a random word.
        /// </summary>
        public void sw()
        {
            if (File.Exists("words.mdb"))
            {
                string title = this.Text;
                this.Text = "Loading... ";
                conn.Open();
                string sql = "select count(*) from 单词";
                total = (int)new OleDbCommand(sql, conn).ExecuteScalar();
                // The selected index is the mark itself: 0 means '0' (unknown) and 1 means '1'
                // (known).
                sql = string.Format("select count(*) from 单词 where 标记='{0}'",
                    comboBox_knd.SelectedIndex);
                int cnt = (int)new OleDbCommand(sql, conn).ExecuteScalar();
                sql = string.Format("select id,{0} from 单词 where 标记='{1}'"
    , 英译汉EToolStripMenuItem.Checked ? "英文" : "中文"
    , comboBox_knd.SelectedIndex);
                OleDbDataReader odr = new OleDbCommand(sql, conn).ExecuteReader();
                listBox_words.BeginUpdate();
                listBox_words.Items.Clear();

                int j = 0;
                // The array is sized from the count query just above. It is filled from a second
                // query with the same filter.
                string[] w = new string[cnt];
                string f = 英译汉EToolStripMenuItem.Checked ? "英文" : "中文";
                while (odr.Read())
                {
                    // Each item is the shown text, then ten full-width spaces, then the row id.
                    // Example: "apple" with id 17 becomes "apple" + spaces + "17". listBox_words
                    // is sorted by this whole string. The selection handler splits on the same
                    // ten-space run, so it has to match exactly.
                    w[j++] = odr[f].ToString()+"　　　　　　　　　　"+odr["ID"].ToString();
                }
                odr.Close();
                listBox_words.Items.AddRange(w);
                listBox_words.EndUpdate();
                conn.Close();
                // Picks a random word and builds the quiz for it. This needs the list to be filled
                // first.
                button_huan_Click(null, null);
                this.Text = title;
            }
        }
        private void 导入词库IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fi = new frmImp(this);
            fi.Show();
        }

        private void listBox_words_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection of -1 (set by button_huan_Click before each pick) only updates the
            // enabled state of the buttons.
            if(listBox_words.SelectedIndex>=0)
            {
                word = listBox_words.SelectedItem.ToString();
                // Splits the item built in sw(). The text before the spaces goes to the label, and
                // the part after them is parsed as the id. Example: "apple" + spaces + "17" gives
                // label "apple" and num 17.
                label_word.Text = word.Substring(0, word.IndexOf("　　　　　　　　　　"));
                num = int.Parse( word.Substring(word.IndexOf("　　　　　　　　　　")).Replace("　　　　　　　　　　",""));
                conn.Open();
                // ch is the opposite field of the shown word. In English-to-Chinese it is the
                // Chinese, otherwise the English.
                string sql = string.Format("select {0} from 单词 where id={1}",
                    英译汉EToolStripMenuItem.Checked ? "中文" : "英文",
                    num);
                ch = new OleDbCommand(sql, conn).ExecuteScalar().ToString().Trim();
                // The other choices are drawn by id up to the largest id, as deleted words leave gaps.
                int maxid = (int)new OleDbCommand("select max(id) from 单词", conn).ExecuteScalar();
                // The correct answer goes to a random button t. ans has four entries, so t must
                // fall in 0..3.
                t = Teldevex.Ran(0, 4);
                ans[t].Text = ch;
                for(int i=0; i<4;i++)
                { 
                    if(t!=i)
                    {
                        string s = "";
                        // The loop keeps trying random ids from 1 to maxid until one gives
                        // non-empty text. A missing id makes ExecuteScalar return null, and the
                        // ToString call then throws. That is caught, so s stays "" and another id
                        // is tried.
                        do
                        {
                            sql = string.Format("select {0} from 单词 where id={1}",
                                英译汉EToolStripMenuItem.Checked ? "中文" : "英文",
                                Teldevex.Ran(0, maxid) + 1);
                            try
                            {
                                s = new OleDbCommand(sql, conn).ExecuteScalar().ToString().Trim();
                            }
                            catch
                            {

                            }
                        }
                        while (s == null || "".Equals(s));
                        ans[i].Text = s;
                        
                    }

                }
                conn.Close();
            }
            // The answer, forget and move buttons are enabled only while the list has items.
            button_cant.Enabled = button_sign.Enabled = ans[0].Enabled 
                = ans[1].Enabled = ans[2].Enabled = ans[3].Enabled = listBox_words.Items.Count > 0;
        }

        private void button_huan_Click(object sender, EventArgs e)
        {
            if(listBox_words.Items.Count>0)
            { 
                // Clearing to -1 first makes sure SelectedIndexChanged fires, even when the random
                // index equals the current one. So the choices are always rebuilt.
                listBox_words.SelectedIndex = -1;
                listBox_words.SelectedIndex = Teldevex.Ran(0, listBox_words.Items.Count);
            }
            button_cant.Enabled = button_sign.Enabled = ans[0].Enabled
               = ans[1].Enabled = ans[2].Enabled = ans[3].Enabled = listBox_words.Items.Count > 0;
        }
        void answer(int i)
        {
            // Both sides are trimmed, matching how ch and the choices were stored. A right answer
            // in the unknown list with auto-move on marks the word known. Any wrong choice goes
            // through button_cant_Click.
            if(ch.Trim().Equals(ans[i].Text.Trim()))
            {
                MessageBox.Show("恭喜！正确。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (comboBox_knd.SelectedIndex == 0 )
                {
                    if (checkBox_auto.Checked)
                        button_sign_Click(null, null);
                }
                button_huan_Click(null, null);
            }
            else
            {
                button_cant_Click(null, null);
            }
        }
        private void button_A_Click(object sender, EventArgs e)
        {
            answer(0);
        }

        private void button_B_Click(object sender, EventArgs e)
        {
            answer(1);
        }

        private void button_C_Click(object sender, EventArgs e)
        {
            answer(2);
        }

        private void button_D_Click(object sender, EventArgs e)
        {
            answer(3);
        }

        private void button_cant_Click(object sender, EventArgs e)
        {
            // The order is swapped by direction, so the message always reads English, then
            // Chinese.
            if(英译汉EToolStripMenuItem.Checked)
            {
                MessageBox.Show(label_word.Text + " " + ch, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(ch + " " + label_word.Text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Viewing the known list with auto-move on, a forgotten word is moved back to unknown.
            if (comboBox_knd.SelectedIndex == 1)
            {//往不会的方向改
                if (checkBox_auto.Checked)
                    button_sign_Click(null, null);
            }
            button_huan_Click(null, null);
        }

        private void button_sign_Click(object sender, EventArgs e)
        {
            // Does nothing when no word is selected.
            if (listBox_words.SelectedIndex >= 0)
            {
                conn.Open();
                // Writes the opposite of the current list as the mark. Viewing 0 (unknown) stores
                // '1', and viewing 1 stores '0'. The item is then removed from the list and a new
                // word is picked. cnt() updates the counts, while total stays the same.
                string sql = string.Format("update 单词 set 标记='{0}' where ID={1}",
                    1 - comboBox_knd.SelectedIndex, num);
                new OleDbCommand(sql, conn).ExecuteNonQuery();
                conn.Close();
                listBox_words.Items.RemoveAt(listBox_words.SelectedIndex);
                button_huan_Click(null, null);
                cnt();
            }
        }
        /// <summary>
        /// 对words.mdb的各种操作。
        /// </summary>
        #region
        public bool FileHiding(string Filename= "words.mdb")
        {
            // Only the System bit is tested. A file that is only Hidden reports as not hidden, so
            // the menu action will hide it.
            return (new FileInfo(Filename).Attributes & FileAttributes.System) 
                == FileAttributes.System;
        }
        public void HideFile(string Filename = "words.mdb")
        {
            // Sets exactly Hidden and System, replacing any other attributes the file had.
            File.SetAttributes(Filename,FileAttributes.Hidden|FileAttributes.System);
        }
        public void ShowFile(string Filename = "words.mdb")
        {
            // Clears only Hidden and System and keeps the rest of the attributes.
            File.SetAttributes(Filename, new FileInfo(Filename).Attributes&~(FileAttributes.Hidden|FileAttributes.System));
        }
        #endregion

        private void 文件FToolStripMenuItem_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void 文件FToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 隐藏词库文件HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(FileHiding("words.mdb"))
            {
                ShowFile("words.mdb");
            }
            else
            {
                HideFile("words.mdb");
            }
        }

        private void 文件FToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The menu check mark is refreshed each time the File menu opens, so it shows the
            // file's current state.
            隐藏词库文件HToolStripMenuItem.Checked = FileHiding("words.mdb");
        }
        /// <summary>
        /// 用Access数据库应用程序打开数据库进行管理，管理后可自动更新最新词库
        /// </summary>
        /// <param name="sender">菜单项</param>
        /// <param name="e">参数</param>
        private void 词库管理MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the database with the program the shell links to .mdb. The UI thread polls
            // every 100 ms until that program exits, then reloads the list and counts. If Start
            // returns no process, nothing is reloaded.
            Process proc = Process.Start("words.mdb");
            if (proc != null)
            {
                while (!proc.HasExited)
                    Thread.Sleep(100);
                sw();
                cnt();
            }
                
        }
        private void ExportWords(string Filename) {
            // A .mdb target gets a byte copy, overwriting any existing file. Any other target is
            // written row by row from the table, with the window title showing progress against
            // total.
            if (Filename.EndsWith(".mdb"))
            {
                File.Copy("words.mdb", Filename, true);
            }
            else
            {
                string title = this.Text;
                List<string> words = new List<string>();
                conn.Open();
                string sql = "select * from 单词";
                OleDbDataReader odr = new OleDbCommand(sql, conn).ExecuteReader();
                int i = 0;
                while (odr.Read())
                {
                    this.Text = string.Format("保存中（{0}/{1}）", ++i, total);
                    string s;
                    // The .dat format is the one list2mdb reads back. Example: a known row
                    // "apple"/"苹果" becomes "*apple |苹果 |". Other extensions get the English and
                    // the Chinese on two lines.
                    if (Filename.EndsWith(".dat"))
                        s = string.Format("{0}{1} |{2} |", 
                           "1"==odr["标记"].ToString() ?"*":"",odr["英文"].ToString(),odr["中文"].ToString()
                             );
                    else
                        s = string.Format("{0} \r\n{1} ", odr["英文"].ToString()
                            , odr["中文"].ToString()
                              );
                    words.Add(s);
                }
                odr.Close();
                conn.Close();
                File.WriteAllLines(Filename, words.ToArray(), Encoding.Default);
                this.Text = title;
            }
        }
        /// <summary>
        /// 导出词库到指定文件
        /// </summary>
        /// <param name="Filename">目标文件：.mdb直接复制数据库，.dat保存为“*英文 |中文 |”格式，其它保存为单词本</param>
        public void WriteFile(string Filename= "words.mdb")
        {
            // When words.mdb is hidden, it is made visible for the export and hidden again
            // afterwards. This keeps the state the user chose.
            if (FileHiding("words.mdb"))
            {
                ShowFile("words.mdb");
                ExportWords(Filename);
                HideFile("words.mdb");
            }
            else
                ExportWords(Filename);
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // While an import is running, activating the main form brings the import window to the
            // front instead.
            if(importing)
                fi.Activate();
        }

        
    }
}
