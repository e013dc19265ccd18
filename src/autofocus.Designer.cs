namespace Tiger_Control_Panel
{
    partial class autofocus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.btn_poll = new System.Windows.Forms.Button();
            this.cb_card_addr = new System.Windows.Forms.ComboBox();
            this.l_fscore = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.nup_zero = new System.Windows.Forms.NumericUpDown();
            this.nup_video_amp = new System.Windows.Forms.NumericUpDown();
            this.nup_gain = new System.Windows.Forms.NumericUpDown();
            this.nup_speed = new System.Windows.Forms.NumericUpDown();
            this.nup_travel = new System.Windows.Forms.NumericUpDown();
            this.btn_af = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_zero = new System.Windows.Forms.Button();
            this.btn_video = new System.Windows.Forms.Button();
            this.btn_gain = new System.Windows.Forms.Button();
            this.btn_speed = new System.Windows.Forms.Button();
            this.btn_travel = new System.Windows.Forms.Button();
            this.nup_frame = new System.Windows.Forms.NumericUpDown();
            this.btn_frame_offset = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_save = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nup_zero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_video_amp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_travel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_frame)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_poll
            // 
            this.btn_poll.Location = new System.Drawing.Point(95, 34);
            this.btn_poll.Name = "btn_poll";
            this.btn_poll.Size = new System.Drawing.Size(75, 23);
            this.btn_poll.TabIndex = 0;
            this.btn_poll.Text = "Start Poll";
            this.btn_poll.UseVisualStyleBackColor = true;
            this.btn_poll.Click += new System.EventHandler(this.btn_poll_Click);
            // 
            // cb_card_addr
            // 
            this.cb_card_addr.FormattingEnabled = true;
            this.cb_card_addr.Location = new System.Drawing.Point(39, 34);
            this.cb_card_addr.Name = "cb_card_addr";
            this.cb_card_addr.Size = new System.Drawing.Size(50, 21);
            this.cb_card_addr.TabIndex = 1;
            this.cb_card_addr.SelectedIndexChanged += new System.EventHandler(this.cb_card_addr_SelectedIndexChanged);
            // 
            // l_fscore
            // 
            this.l_fscore.AutoSize = true;
            this.l_fscore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_fscore.Location = new System.Drawing.Point(55, 60);
            this.l_fscore.Name = "l_fscore";
            this.l_fscore.Size = new System.Drawing.Size(99, 20);
            this.l_fscore.TabIndex = 2;
            this.l_fscore.Text = "Focus Score";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // nup_zero
            // 
            this.nup_zero.Location = new System.Drawing.Point(87, 95);
            this.nup_zero.Name = "nup_zero";
            this.nup_zero.Size = new System.Drawing.Size(50, 20);
            this.nup_zero.TabIndex = 3;
            this.nup_zero.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nup_video_amp
            // 
            this.nup_video_amp.Location = new System.Drawing.Point(87, 123);
            this.nup_video_amp.Name = "nup_video_amp";
            this.nup_video_amp.Size = new System.Drawing.Size(50, 20);
            this.nup_video_amp.TabIndex = 4;
            this.nup_video_amp.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nup_gain
            // 
            this.nup_gain.Location = new System.Drawing.Point(87, 151);
            this.nup_gain.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nup_gain.Name = "nup_gain";
            this.nup_gain.Size = new System.Drawing.Size(50, 20);
            this.nup_gain.TabIndex = 5;
            // 
            // nup_speed
            // 
            this.nup_speed.Location = new System.Drawing.Point(87, 179);
            this.nup_speed.Name = "nup_speed";
            this.nup_speed.Size = new System.Drawing.Size(50, 20);
            this.nup_speed.TabIndex = 6;
            this.nup_speed.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // nup_travel
            // 
            this.nup_travel.DecimalPlaces = 1;
            this.nup_travel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nup_travel.Location = new System.Drawing.Point(87, 207);
            this.nup_travel.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nup_travel.Name = "nup_travel";
            this.nup_travel.Size = new System.Drawing.Size(50, 20);
            this.nup_travel.TabIndex = 7;
            this.nup_travel.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // btn_af
            // 
            this.btn_af.Location = new System.Drawing.Point(15, 277);
            this.btn_af.Name = "btn_af";
            this.btn_af.Size = new System.Drawing.Size(100, 23);
            this.btn_af.TabIndex = 8;
            this.btn_af.Text = "Run Autofocus";
            this.btn_af.UseVisualStyleBackColor = true;
            this.btn_af.Click += new System.EventHandler(this.btn_af_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Zero Adj";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Video Amp";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Gain";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 184);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Speed %";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 212);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Travel in mm";
            // 
            // btn_zero
            // 
            this.btn_zero.Location = new System.Drawing.Point(145, 92);
            this.btn_zero.Name = "btn_zero";
            this.btn_zero.Size = new System.Drawing.Size(52, 23);
            this.btn_zero.TabIndex = 14;
            this.btn_zero.Text = "Update";
            this.btn_zero.UseVisualStyleBackColor = true;
            this.btn_zero.Click += new System.EventHandler(this.btn_zero_Click);
            // 
            // btn_video
            // 
            this.btn_video.Location = new System.Drawing.Point(145, 120);
            this.btn_video.Name = "btn_video";
            this.btn_video.Size = new System.Drawing.Size(52, 23);
            this.btn_video.TabIndex = 15;
            this.btn_video.Text = "Update";
            this.btn_video.UseVisualStyleBackColor = true;
            this.btn_video.Click += new System.EventHandler(this.btn_video_Click);
            // 
            // btn_gain
            // 
            this.btn_gain.Location = new System.Drawing.Point(145, 148);
            this.btn_gain.Name = "btn_gain";
            this.btn_gain.Size = new System.Drawing.Size(52, 23);
            this.btn_gain.TabIndex = 16;
            this.btn_gain.Text = "Update";
            this.btn_gain.UseVisualStyleBackColor = true;
            this.btn_gain.Click += new System.EventHandler(this.btn_gain_Click);
            // 
            // btn_speed
            // 
            this.btn_speed.Location = new System.Drawing.Point(145, 176);
            this.btn_speed.Name = "btn_speed";
            this.btn_speed.Size = new System.Drawing.Size(52, 23);
            this.btn_speed.TabIndex = 17;
            this.btn_speed.Text = "Update";
            this.btn_speed.UseVisualStyleBackColor = true;
            this.btn_speed.Click += new System.EventHandler(this.btn_speed_Click);
            // 
            // btn_travel
            // 
            this.btn_travel.Location = new System.Drawing.Point(145, 204);
            this.btn_travel.Name = "btn_travel";
            this.btn_travel.Size = new System.Drawing.Size(52, 23);
            this.btn_travel.TabIndex = 18;
            this.btn_travel.Text = "Update";
            this.btn_travel.UseVisualStyleBackColor = true;
            this.btn_travel.Click += new System.EventHandler(this.btn_travel_Click);
            // 
            // nup_frame
            // 
            this.nup_frame.DecimalPlaces = 1;
            this.nup_frame.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nup_frame.Location = new System.Drawing.Point(87, 235);
            this.nup_frame.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nup_frame.Name = "nup_frame";
            this.nup_frame.Size = new System.Drawing.Size(50, 20);
            this.nup_frame.TabIndex = 19;
            this.nup_frame.Value = new decimal(new int[] {
            35,
            0,
            0,
            65536});
            // 
            // btn_frame_offset
            // 
            this.btn_frame_offset.Location = new System.Drawing.Point(145, 233);
            this.btn_frame_offset.Name = "btn_frame_offset";
            this.btn_frame_offset.Size = new System.Drawing.Size(52, 23);
            this.btn_frame_offset.TabIndex = 20;
            this.btn_frame_offset.Text = "Update";
            this.btn_frame_offset.UseVisualStyleBackColor = true;
            this.btn_frame_offset.Click += new System.EventHandler(this.btn_frame_offset_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 237);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Frame Offset";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(119, 277);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 22;
            this.btn_save.Text = "Save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(59, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 20);
            this.label7.TabIndex = 23;
            this.label7.Text = "Autofocus";
            // 
            // autofocus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 314);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_frame_offset);
            this.Controls.Add(this.nup_frame);
            this.Controls.Add(this.btn_travel);
            this.Controls.Add(this.btn_speed);
            this.Controls.Add(this.btn_gain);
            this.Controls.Add(this.btn_video);
            this.Controls.Add(this.btn_zero);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_af);
            this.Controls.Add(this.nup_travel);
            this.Controls.Add(this.nup_speed);
            this.Controls.Add(this.nup_gain);
            this.Controls.Add(this.nup_video_amp);
            this.Controls.Add(this.nup_zero);
            this.Controls.Add(this.l_fscore);
            this.Controls.Add(this.cb_card_addr);
            this.Controls.Add(this.btn_poll);
            this.Name = "autofocus";
            this.Text = "autofocus";
            ((System.ComponentModel.ISupportInitialize)(this.nup_zero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_video_amp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_travel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_frame)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_poll;
        private System.Windows.Forms.ComboBox cb_card_addr;
        private System.Windows.Forms.Label l_fscore;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NumericUpDown nup_zero;
        private System.Windows.Forms.NumericUpDown nup_video_amp;
        private System.Windows.Forms.NumericUpDown nup_gain;
        private System.Windows.Forms.NumericUpDown nup_speed;
        private System.Windows.Forms.NumericUpDown nup_travel;
        private System.Windows.Forms.Button btn_af;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_zero;
        private System.Windows.Forms.Button btn_video;
        private System.Windows.Forms.Button btn_gain;
        private System.Windows.Forms.Button btn_speed;
        private System.Windows.Forms.Button btn_travel;
        private System.Windows.Forms.NumericUpDown nup_frame;
        private System.Windows.Forms.Button btn_frame_offset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Label label7;
    }
}
