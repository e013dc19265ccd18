namespace Tiger_Control_Panel
{
    partial class main_form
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
            this.label_port = new System.Windows.Forms.Label();
            this.cb_port = new System.Windows.Forms.ComboBox();
            this.label_baud = new System.Windows.Forms.Label();
            this.cb_baud = new System.Windows.Forms.ComboBox();
            this.btn_connect = new System.Windows.Forms.Button();
            this.label_status = new System.Windows.Forms.Label();
            this.label_build = new System.Windows.Forms.Label();
            this.label_axes = new System.Windows.Forms.Label();
            this.btn_led = new System.Windows.Forms.Button();
            this.btn_multicmd = new System.Windows.Forms.Button();
            this.btn_autofocus = new System.Windows.Forms.Button();
            this.btn_benable = new System.Windows.Forms.Button();
            this.btn_man_input = new System.Windows.Forms.Button();
            this.btn_maninput = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(12, 15);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(26, 13);
            this.label_port.TabIndex = 0;
            this.label_port.Text = "Port";
            // 
            // cb_port
            // 
            this.cb_port.FormattingEnabled = true;
            this.cb_port.Location = new System.Drawing.Point(50, 12);
            this.cb_port.Name = "cb_port";
            this.cb_port.Size = new System.Drawing.Size(160, 21);
            this.cb_port.TabIndex = 1;
            // 
            // label_baud
            // 
            this.label_baud.AutoSize = true;
            this.label_baud.Location = new System.Drawing.Point(12, 42);
            this.label_baud.Name = "label_baud";
            this.label_baud.Size = new System.Drawing.Size(32, 13);
            this.label_baud.TabIndex = 2;
            this.label_baud.Text = "Baud";
            // 
            // cb_baud
            // 
            this.cb_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_baud.FormattingEnabled = true;
            this.cb_baud.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cb_baud.Location = new System.Drawing.Point(50, 39);
            this.cb_baud.Name = "cb_baud";
            this.cb_baud.Size = new System.Drawing.Size(90, 21);
            this.cb_baud.TabIndex = 3;
            // 
            // btn_connect
            // 
            this.btn_connect.Location = new System.Drawing.Point(220, 11);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(80, 23);
            this.btn_connect.TabIndex = 4;
            this.btn_connect.Text = "Connect";
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Location = new System.Drawing.Point(12, 72);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(73, 13);
            this.label_status.TabIndex = 5;
            this.label_status.Text = "Not connected";
            // 
            // label_build
            // 
            this.label_build.AutoSize = true;
            this.label_build.Location = new System.Drawing.Point(12, 92);
            this.label_build.Name = "label_build";
            this.label_build.Size = new System.Drawing.Size(0, 13);
            this.label_build.TabIndex = 6;
            this.label_build.Text = "";
            // 
            // label_axes
            // 
            this.label_axes.AutoSize = true;
            this.label_axes.Location = new System.Drawing.Point(12, 112);
            this.label_axes.Name = "label_axes";
            this.label_axes.Size = new System.Drawing.Size(0, 13);
            this.label_axes.TabIndex = 7;
            this.label_axes.Text = "";
            // 
            // btn_led
            // 
            this.btn_led.Location = new System.Drawing.Point(12, 140);
            this.btn_led.Name = "btn_led";
            this.btn_led.Size = new System.Drawing.Size(140, 23);
            this.btn_led.TabIndex = 8;
            this.btn_led.Text = "LED control";
            this.btn_led.UseVisualStyleBackColor = true;
            this.btn_led.Click += new System.EventHandler(this.btn_led_Click);
            // 
            // btn_multicmd
            // 
            this.btn_multicmd.Location = new System.Drawing.Point(156, 140);
            this.btn_multicmd.Name = "btn_multicmd";
            this.btn_multicmd.Size = new System.Drawing.Size(140, 23);
            this.btn_multicmd.TabIndex = 9;
            this.btn_multicmd.Text = "Multi command";
            this.btn_multicmd.UseVisualStyleBackColor = true;
            this.btn_multicmd.Click += new System.EventHandler(this.btn_multicmd_Click);
            // 
            // btn_autofocus
            // 
            this.btn_autofocus.Location = new System.Drawing.Point(12, 170);
            this.btn_autofocus.Name = "btn_autofocus";
            this.btn_autofocus.Size = new System.Drawing.Size(140, 23);
            this.btn_autofocus.TabIndex = 10;
            this.btn_autofocus.Text = "Autofocus";
            this.btn_autofocus.UseVisualStyleBackColor = true;
            this.btn_autofocus.Click += new System.EventHandler(this.btn_autofocus_Click);
            // 
            // btn_benable
            // 
            this.btn_benable.Location = new System.Drawing.Point(156, 170);
            this.btn_benable.Name = "btn_benable";
            this.btn_benable.Size = new System.Drawing.Size(140, 23);
            this.btn_benable.TabIndex = 11;
            this.btn_benable.Text = "Button enable";
            this.btn_benable.UseVisualStyleBackColor = true;
            this.btn_benable.Click += new System.EventHandler(this.btn_benable_Click);
            // 
            // btn_man_input
            // 
            this.btn_man_input.Location = new System.Drawing.Point(12, 200);
            this.btn_man_input.Name = "btn_man_input";
            this.btn_man_input.Size = new System.Drawing.Size(140, 23);
            this.btn_man_input.TabIndex = 12;
            this.btn_man_input.Text = "Manual input";
            this.btn_man_input.UseVisualStyleBackColor = true;
            this.btn_man_input.Click += new System.EventHandler(this.btn_man_input_Click);
            // 
            // btn_maninput
            // 
            this.btn_maninput.Location = new System.Drawing.Point(156, 200);
            this.btn_maninput.Name = "btn_maninput";
            this.btn_maninput.Size = new System.Drawing.Size(140, 23);
            this.btn_maninput.TabIndex = 13;
            this.btn_maninput.Text = "Manual inputs +/-";
            this.btn_maninput.UseVisualStyleBackColor = true;
            this.btn_maninput.Click += new System.EventHandler(this.btn_maninput_Click);
            // 
            // main_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 236);
            this.Controls.Add(this.btn_maninput);
            this.Controls.Add(this.btn_man_input);
            this.Controls.Add(this.btn_benable);
            this.Controls.Add(this.btn_autofocus);
            this.Controls.Add(this.btn_multicmd);
            this.Controls.Add(this.btn_led);
            this.Controls.Add(this.label_axes);
            this.Controls.Add(this.label_build);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.cb_baud);
            this.Controls.Add(this.label_baud);
            this.Controls.Add(this.cb_port);
            this.Controls.Add(this.label_port);
            this.Name = "main_form";
            this.Text = "ControlPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox cb_port;
        private System.Windows.Forms.Label label_baud;
        private System.Windows.Forms.ComboBox cb_baud;
        private System.Windows.Forms.Button btn_connect;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.Label label_build;
        private System.Windows.Forms.Label label_axes;
        private System.Windows.Forms.Button btn_led;
        private System.Windows.Forms.Button btn_multicmd;
        private System.Windows.Forms.Button btn_autofocus;
        private System.Windows.Forms.Button btn_benable;
        private System.Windows.Forms.Button btn_man_input;
        private System.Windows.Forms.Button btn_maninput;
    }
}
