namespace Tiger_Control_Panel
{
    partial class man_input_type2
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
            this.cb_joy_x = new System.Windows.Forms.ComboBox();
            this.cb_joy_y = new System.Windows.Forms.ComboBox();
            this.cb_right_knob = new System.Windows.Forms.ComboBox();
            this.cb_left_knob = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cb_joy_x
            // 
            this.cb_joy_x.FormattingEnabled = true;
            this.cb_joy_x.Location = new System.Drawing.Point(107, 35);
            this.cb_joy_x.Name = "cb_joy_x";
            this.cb_joy_x.Size = new System.Drawing.Size(50, 21);
            this.cb_joy_x.TabIndex = 0;
            this.cb_joy_x.SelectedIndexChanged += new System.EventHandler(this.cb_owner_field);
            // 
            // cb_joy_y
            // 
            this.cb_joy_y.FormattingEnabled = true;
            this.cb_joy_y.Location = new System.Drawing.Point(107, 62);
            this.cb_joy_y.Name = "cb_joy_y";
            this.cb_joy_y.Size = new System.Drawing.Size(50, 21);
            this.cb_joy_y.TabIndex = 1;
            this.cb_joy_y.SelectedIndexChanged += new System.EventHandler(this.cb_owner_field);
            // 
            // cb_right_knob
            // 
            this.cb_right_knob.FormattingEnabled = true;
            this.cb_right_knob.Location = new System.Drawing.Point(107, 89);
            this.cb_right_knob.Name = "cb_right_knob";
            this.cb_right_knob.Size = new System.Drawing.Size(50, 21);
            this.cb_right_knob.TabIndex = 2;
            this.cb_right_knob.SelectedIndexChanged += new System.EventHandler(this.cb_owner_field);
            // 
            // cb_left_knob
            // 
            this.cb_left_knob.FormattingEnabled = true;
            this.cb_left_knob.Location = new System.Drawing.Point(107, 116);
            this.cb_left_knob.Name = "cb_left_knob";
            this.cb_left_knob.Size = new System.Drawing.Size(50, 21);
            this.cb_left_knob.TabIndex = 3;
            this.cb_left_knob.SelectedIndexChanged += new System.EventHandler(this.cb_owner_field);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Joystick X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Joystick Y";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Right Knob";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Left Knob";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(27, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 25);
            this.label5.TabIndex = 8;
            this.label5.Text = "Manual Input";
            // 
            // man_input_type2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(202, 149);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_left_knob);
            this.Controls.Add(this.cb_right_knob);
            this.Controls.Add(this.cb_joy_y);
            this.Controls.Add(this.cb_joy_x);
            this.Name = "man_input_type2";
            this.Text = "Manual Input";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cb_joy_x;
        private System.Windows.Forms.ComboBox cb_joy_y;
        private System.Windows.Forms.ComboBox cb_right_knob;
        private System.Windows.Forms.ComboBox cb_left_knob;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
