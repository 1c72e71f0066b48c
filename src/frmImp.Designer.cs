namespace 特投背单词
{
    partial class frmImp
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_words = new System.Windows.Forms.TextBox();
            this.button_imp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "每行一个单词：英文|中文，已会的单词前加*。导入后替换原词库。";
            // 
            // textBox_words
            // 
            this.textBox_words.Location = new System.Drawing.Point(8, 28);
            this.textBox_words.Multiline = true;
            this.textBox_words.Name = "textBox_words";
            this.textBox_words.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_words.Size = new System.Drawing.Size(400, 360);
            this.textBox_words.TabIndex = 1;
            // 
            // button_imp
            // 
            this.button_imp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.button_imp.Location = new System.Drawing.Point(256, 396);
            this.button_imp.Name = "button_imp";
            this.button_imp.Size = new System.Drawing.Size(152, 40);
            this.button_imp.TabIndex = 2;
            this.button_imp.Text = "导入";
            this.button_imp.UseVisualStyleBackColor = true;
            this.button_imp.Click += new System.EventHandler(this.button_imp_Click);
            // 
            // frmImp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.ClientSize = new System.Drawing.Size(416, 444);
            this.Controls.Add(this.button_imp);
            this.Controls.Add(this.textBox_words);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmImp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入词库";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImp_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_words;
        private System.Windows.Forms.Button button_imp;
    }
}
