namespace Tiger_Control_Panel
{
    partial class MultiCommand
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
            this.tb_cmd_list = new System.Windows.Forms.TextBox();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_step = new System.Windows.Forms.Button();
            this.label_cmdno = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cb_mc_test = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // tb_cmd_list
            // 
            this.tb_cmd_list.Location = new System.Drawing.Point(12, 105);
            this.tb_cmd_list.Name = "tb_cmd_list";
            this.tb_cmd_list.Size = new System.Drawing.Size(281, 20);
            this.tb_cmd_list.TabIndex = 0;
            // 
            // btn_reset
            // 
            this.btn_reset.Location = new System.Drawing.Point(146, 131);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(75, 23);
            this.btn_reset.TabIndex = 1;
            this.btn_reset.Text = "RESET";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // btn_step
            // 
            this.btn_step.Location = new System.Drawing.Point(65, 131);
            this.btn_step.Name = "btn_step";
            this.btn_step.Size = new System.Drawing.Size(75, 23);
            this.btn_step.TabIndex = 2;
            this.btn_step.Text = "STEP";
            this.btn_step.UseVisualStyleBackColor = true;
            this.btn_step.Click += new System.EventHandler(this.btn_step_Click);
            // 
            // label_cmdno
            // 
            this.label_cmdno.AutoSize = true;
            this.label_cmdno.Location = new System.Drawing.Point(227, 136);
            this.label_cmdno.Name = "label_cmdno";
            this.label_cmdno.Size = new System.Drawing.Size(13, 13);
            this.label_cmdno.TabIndex = 3;
            this.label_cmdno.Text = "0";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 7);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(281, 43);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "Seperate cmds with \";\".  then press reset";
            // 
            // cb_mc_test
            // 
            this.cb_mc_test.FormattingEnabled = true;
            this.cb_mc_test.Location = new System.Drawing.Point(13, 57);
            this.cb_mc_test.Name = "cb_mc_test";
            this.cb_mc_test.Size = new System.Drawing.Size(121, 21);
            this.cb_mc_test.TabIndex = 5;
            this.cb_mc_test.SelectedIndexChanged += new System.EventHandler(this.cb_mc_test_SelectedIndexChanged);
            // 
            // MultiCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 168);
            this.Controls.Add(this.cb_mc_test);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label_cmdno);
            this.Controls.Add(this.btn_step);
            this.Controls.Add(this.btn_reset);
            this.Controls.Add(this.tb_cmd_list);
            this.Name = "MultiCommand";
            this.Text = "MultiCommand";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tb_cmd_list;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.Button btn_step;
        private System.Windows.Forms.Label label_cmdno;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox cb_mc_test;
    }
}
