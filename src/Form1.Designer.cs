namespace 特投背单词
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导入词库IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出词库OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.词库管理MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.英译汉EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.汉译英CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.自动更新UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.隐藏词库文件HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看帮助VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注册RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在线方式OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.离线方式FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.以上均免费ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox_knd = new System.Windows.Forms.ComboBox();
            this.listBox_words = new System.Windows.Forms.ListBox();
            this.label_word = new System.Windows.Forms.Label();
            this.button_huan = new System.Windows.Forms.Button();
            this.button_cant = new System.Windows.Forms.Button();
            this.button_sign = new System.Windows.Forms.Button();
            this.checkBox_auto = new System.Windows.Forms.CheckBox();
            this.button_A = new System.Windows.Forms.Button();
            this.button_B = new System.Windows.Forms.Button();
            this.button_C = new System.Windows.Forms.Button();
            this.button_D = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.帮助HToolStripMenuItem,
            this.注册RToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(633, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导入词库IToolStripMenuItem,
            this.导出词库OToolStripMenuItem,
            this.词库管理MToolStripMenuItem,
            this.toolStripSeparator4,
            this.英译汉EToolStripMenuItem,
            this.汉译英CToolStripMenuItem,
            this.toolStripSeparator3,
            this.自动更新UToolStripMenuItem,
            this.隐藏词库文件HToolStripMenuItem,
            this.toolStripSeparator5,
            this.退出ToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            this.文件FToolStripMenuItem.DropDownOpening += new System.EventHandler(this.文件FToolStripMenuItem_DropDownOpening);
            this.文件FToolStripMenuItem.Click += new System.EventHandler(this.文件FToolStripMenuItem_Click);
            this.文件FToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.文件FToolStripMenuItem_MouseMove);
            // 
            // 导入词库IToolStripMenuItem
            // 
            this.导入词库IToolStripMenuItem.Name = "导入词库IToolStripMenuItem";
            this.导入词库IToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.导入词库IToolStripMenuItem.Text = "导入词库(&I)";
            this.导入词库IToolStripMenuItem.Click += new System.EventHandler(this.导入词库IToolStripMenuItem_Click);
            // 
            // 导出词库OToolStripMenuItem
            // 
            this.导出词库OToolStripMenuItem.Name = "导出词库OToolStripMenuItem";
            this.导出词库OToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.导出词库OToolStripMenuItem.Text = "导出词库(&O)";
            this.导出词库OToolStripMenuItem.Click += new System.EventHandler(this.导出词库OToolStripMenuItem_Click);
            // 
            // 词库管理MToolStripMenuItem
            // 
            this.词库管理MToolStripMenuItem.Name = "词库管理MToolStripMenuItem";
            this.词库管理MToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.词库管理MToolStripMenuItem.Text = "词库管理(M)";
            this.词库管理MToolStripMenuItem.Click += new System.EventHandler(this.词库管理MToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(162, 6);
            // 
            // 英译汉EToolStripMenuItem
            // 
            this.英译汉EToolStripMenuItem.Checked = true;
            this.英译汉EToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.英译汉EToolStripMenuItem.Name = "英译汉EToolStripMenuItem";
            this.英译汉EToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.英译汉EToolStripMenuItem.Text = "英译汉(&E)";
            this.英译汉EToolStripMenuItem.Click += new System.EventHandler(this.英译汉EToolStripMenuItem_Click);
            // 
            // 汉译英CToolStripMenuItem
            // 
            this.汉译英CToolStripMenuItem.Name = "汉译英CToolStripMenuItem";
            this.汉译英CToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.汉译英CToolStripMenuItem.Text = "汉译英(&C)";
            this.汉译英CToolStripMenuItem.Click += new System.EventHandler(this.汉译英CToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(162, 6);
            // 
            // 自动更新UToolStripMenuItem
            // 
            this.自动更新UToolStripMenuItem.Checked = true;
            this.自动更新UToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.自动更新UToolStripMenuItem.Name = "自动更新UToolStripMenuItem";
            this.自动更新UToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.自动更新UToolStripMenuItem.Text = "自动检测更新(&U)";
            this.自动更新UToolStripMenuItem.CheckedChanged += new System.EventHandler(this.自动更新UToolStripMenuItem_CheckedChanged);
            this.自动更新UToolStripMenuItem.Click += new System.EventHandler(this.自动更新UToolStripMenuItem_Click);
            // 
            // 隐藏词库文件HToolStripMenuItem
            // 
            this.隐藏词库文件HToolStripMenuItem.Name = "隐藏词库文件HToolStripMenuItem";
            this.隐藏词库文件HToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.隐藏词库文件HToolStripMenuItem.Text = "隐藏词库文件(&H)";
            this.隐藏词库文件HToolStripMenuItem.Click += new System.EventHandler(this.隐藏词库文件HToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(162, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.退出ToolStripMenuItem.Text = "退出(&X)";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看帮助VToolStripMenuItem,
            this.toolStripSeparator2,
            this.关于ToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 查看帮助VToolStripMenuItem
            // 
            this.查看帮助VToolStripMenuItem.Name = "查看帮助VToolStripMenuItem";
            this.查看帮助VToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.查看帮助VToolStripMenuItem.Text = "查看帮助(&V)";
            this.查看帮助VToolStripMenuItem.Click += new System.EventHandler(this.查看帮助VToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(137, 6);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.关于ToolStripMenuItem.Text = "关于(&A)";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // 注册RToolStripMenuItem
            // 
            this.注册RToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.在线方式OToolStripMenuItem,
            this.离线方式FToolStripMenuItem,
            this.toolStripSeparator1,
            this.以上均免费ToolStripMenuItem});
            this.注册RToolStripMenuItem.Name = "注册RToolStripMenuItem";
            this.注册RToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.注册RToolStripMenuItem.Text = "注册(&R)";
            // 
            // 在线方式OToolStripMenuItem
            // 
            this.在线方式OToolStripMenuItem.Name = "在线方式OToolStripMenuItem";
            this.在线方式OToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.在线方式OToolStripMenuItem.Text = "在线方式(&O)";
            this.在线方式OToolStripMenuItem.Click += new System.EventHandler(this.在线方式OToolStripMenuItem_Click);
            // 
            // 离线方式FToolStripMenuItem
            // 
            this.离线方式FToolStripMenuItem.Name = "离线方式FToolStripMenuItem";
            this.离线方式FToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.离线方式FToolStripMenuItem.Text = "离线方式(&F)";
            this.离线方式FToolStripMenuItem.Click += new System.EventHandler(this.离线方式FToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // 以上均免费ToolStripMenuItem
            // 
            this.以上均免费ToolStripMenuItem.Enabled = false;
            this.以上均免费ToolStripMenuItem.Name = "以上均免费ToolStripMenuItem";
            this.以上均免费ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.以上均免费ToolStripMenuItem.Text = "以上均免费";
            this.以上均免费ToolStripMenuItem.Click += new System.EventHandler(this.以上均免费ToolStripMenuItem_Click);
            // 
            // comboBox_knd
            // 
            this.comboBox_knd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_knd.FormattingEnabled = true;
            this.comboBox_knd.Items.AddRange(new object[] {
            "不会的(0)",
            "已会的(0)"});
            this.comboBox_knd.Location = new System.Drawing.Point(8, 32);
            this.comboBox_knd.Name = "comboBox_knd";
            this.comboBox_knd.Size = new System.Drawing.Size(121, 20);
            this.comboBox_knd.TabIndex = 1;
            this.comboBox_knd.SelectedIndexChanged += new System.EventHandler(this.comboBox_knd_SelectedIndexChanged);
            // 
            // listBox_words
            // 
            this.listBox_words.FormattingEnabled = true;
            this.listBox_words.ItemHeight = 12;
            this.listBox_words.Location = new System.Drawing.Point(8, 56);
            this.listBox_words.Name = "listBox_words";
            this.listBox_words.Size = new System.Drawing.Size(120, 400);
            this.listBox_words.Sorted = true;
            this.listBox_words.TabIndex = 2;
            this.listBox_words.SelectedIndexChanged += new System.EventHandler(this.listBox_words_SelectedIndexChanged);
            // 
            // label_word
            // 
            this.label_word.Font = new System.Drawing.Font("Arial", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_word.ForeColor = System.Drawing.Color.Blue;
            this.label_word.Location = new System.Drawing.Point(136, 32);
            this.label_word.Name = "label_word";
            this.label_word.Size = new System.Drawing.Size(488, 152);
            this.label_word.TabIndex = 3;
            this.label_word.Text = "Teldevex";
            this.label_word.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_huan
            // 
            this.button_huan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_huan.Location = new System.Drawing.Point(136, 192);
            this.button_huan.Name = "button_huan";
            this.button_huan.Size = new System.Drawing.Size(152, 40);
            this.button_huan.TabIndex = 4;
            this.button_huan.Text = "换一个";
            this.button_huan.UseVisualStyleBackColor = true;
            this.button_huan.Click += new System.EventHandler(this.button_huan_Click);
            // 
            // button_cant
            // 
            this.button_cant.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_cant.Location = new System.Drawing.Point(304, 192);
            this.button_cant.Name = "button_cant";
            this.button_cant.Size = new System.Drawing.Size(152, 40);
            this.button_cant.TabIndex = 5;
            this.button_cant.Text = "忘了";
            this.button_cant.UseVisualStyleBackColor = true;
            this.button_cant.Click += new System.EventHandler(this.button_cant_Click);
            // 
            // button_sign
            // 
            this.button_sign.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_sign.Location = new System.Drawing.Point(472, 192);
            this.button_sign.Name = "button_sign";
            this.button_sign.Size = new System.Drawing.Size(152, 40);
            this.button_sign.TabIndex = 6;
            this.button_sign.Text = "移至“已会”";
            this.button_sign.UseVisualStyleBackColor = true;
            this.button_sign.Click += new System.EventHandler(this.button_sign_Click);
            // 
            // checkBox_auto
            // 
            this.checkBox_auto.AutoSize = true;
            this.checkBox_auto.Checked = true;
            this.checkBox_auto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_auto.Location = new System.Drawing.Point(136, 240);
            this.checkBox_auto.Name = "checkBox_auto";
            this.checkBox_auto.Size = new System.Drawing.Size(252, 16);
            this.checkBox_auto.TabIndex = 7;
            this.checkBox_auto.Text = "答对的自动移至已会\u3000\u3000\u3000选择正确翻译：";
            this.checkBox_auto.UseVisualStyleBackColor = true;
            // 
            // button_A
            // 
            this.button_A.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_A.Location = new System.Drawing.Point(136, 264);
            this.button_A.Name = "button_A";
            this.button_A.Size = new System.Drawing.Size(488, 40);
            this.button_A.TabIndex = 8;
            this.button_A.Text = "A";
            this.button_A.UseVisualStyleBackColor = true;
            this.button_A.Click += new System.EventHandler(this.button_A_Click);
            // 
            // button_B
            // 
            this.button_B.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_B.Location = new System.Drawing.Point(136, 312);
            this.button_B.Name = "button_B";
            this.button_B.Size = new System.Drawing.Size(488, 40);
            this.button_B.TabIndex = 9;
            this.button_B.Text = "B";
            this.button_B.UseVisualStyleBackColor = true;
            this.button_B.Click += new System.EventHandler(this.button_B_Click);
            // 
            // button_C
            // 
            this.button_C.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_C.Location = new System.Drawing.Point(136, 360);
            this.button_C.Name = "button_C";
            this.button_C.Size = new System.Drawing.Size(488, 40);
            this.button_C.TabIndex = 10;
            this.button_C.Text = "C";
            this.button_C.UseVisualStyleBackColor = true;
            this.button_C.Click += new System.EventHandler(this.button_C_Click);
            // 
            // button_D
            // 
            this.button_D.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_D.Location = new System.Drawing.Point(136, 408);
            this.button_D.Name = "button_D";
            this.button_D.Size = new System.Drawing.Size(488, 40);
            this.button_D.TabIndex = 11;
            this.button_D.Text = "D";
            this.button_D.UseVisualStyleBackColor = true;
            this.button_D.Click += new System.EventHandler(this.button_D_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "words";
            this.saveFileDialog1.Filter = "数据库|*.mdb|单词本|*.txt|词库文件|*.dat";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.ClientSize = new System.Drawing.Size(633, 465);
            this.Controls.Add(this.button_D);
            this.Controls.Add(this.button_C);
            this.Controls.Add(this.button_B);
            this.Controls.Add(this.button_A);
            this.Controls.Add(this.checkBox_auto);
            this.Controls.Add(this.button_sign);
            this.Controls.Add(this.button_cant);
            this.Controls.Add(this.button_huan);
            this.Controls.Add(this.label_word);
            this.Controls.Add(this.listBox_words);
            this.Controls.Add(this.comboBox_knd);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "特投背单词";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 注册RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在线方式OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 离线方式FToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 以上均免费ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看帮助VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导入词库IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出词库OToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox_knd;
        private System.Windows.Forms.Label label_word;
        private System.Windows.Forms.Button button_huan;
        private System.Windows.Forms.Button button_cant;
        private System.Windows.Forms.Button button_sign;
        private System.Windows.Forms.CheckBox checkBox_auto;
        private System.Windows.Forms.Button button_A;
        private System.Windows.Forms.Button button_B;
        private System.Windows.Forms.Button button_C;
        private System.Windows.Forms.Button button_D;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 自动更新UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 英译汉EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 汉译英CToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public System.Windows.Forms.ListBox listBox_words;
        private System.Windows.Forms.ToolStripMenuItem 隐藏词库文件HToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 词库管理MToolStripMenuItem;
    }
}
