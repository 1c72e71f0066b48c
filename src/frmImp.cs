/*
 * The import window raises Form1's importing flag from construction until FormClosed, and its
 * button hands the text box's lines to Form1, refreshes Form1 and closes.
 */
using System;
using System.Windows.Forms;

namespace 特投背单词
{
    public partial class frmImp : Form
    {
        Form1 fm;
        public frmImp(Form1 fm)
        {
            InitializeComponent();
            this.fm = fm;
            fm.importing = true;
        }

        private void frmImp_FormClosed(object sender, FormClosedEventArgs e)
        {
            fm.importing = false;
        }

        private void button_imp_Click(object sender, EventArgs e)
        {
            // list2mdb replaces the word bank and skips the lines it cannot read.
            fm.list2mdb(textBox_words.Lines);
            // sw then cnt follow list2mdb, the order Ui.Bank uses after replacing the bank.
            fm.sw();
            fm.cnt();
            // Closing raises FormClosed, which clears importing.
            Close();
        }
    }
}
