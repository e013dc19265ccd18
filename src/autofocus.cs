/*
 * Reads and edits a controller card's autofocus settings over a shared serial port, and polls its
 * focus score. Starting a poll runs a chain of three queries whose replies fill the settings
 * controls. After that, the 250 ms timer sends the score query and each reply updates the score
 * label. Replies may arrive off the UI thread and are marshalled onto it, where the single state
 * field decides how each reply is read. The Update, Run Autofocus and Save buttons send one-off
 * commands and park the state in other_reply until their reply restores the previous state.
 */
using System;
using System.Windows.Forms;

namespace Tiger_Control_Panel
{
    public partial class autofocus : Form
    {
        private myserialv2 af_serial;
        private cmySubscriber mysub;
        /// <summary>
        /// Prefix that send_cmd puts before every command: empty on MS2000, so commands go out
        /// bare; otherwise the address chosen in the combo box.
        /// </summary>
        private string card_addr;
        private axis_class myaxisdir = new axis_class();
        /// <summary>
        /// Sent on each timer tick while in poll_score; the first number of its reply becomes the
        /// score label.
        /// </summary>
        private string poll_command = "rdadc z?";
        private myregex mr = new myregex();

        /// <summary>
        /// The startup chain runs get_set1, process_set1, process_set2, process_set3 and then
        /// poll_score, each stage reading the reply to the query the previous stage sent. In idle
        /// every reply is ignored; other_reply absorbs the single reply of a button command.
        /// </summary>
        private enum ui_states
        {
            idle = 0,
            get_set1 = 1,
            process_set1 = 2,
            process_set2 = 3,
            process_set3 = 4,
            poll_score = 5,
            other_reply = 6,
        }

        /// <summary>
        /// Changed only by the constructor, event handlers, the WinForms timer and replies
        /// marshalled to the UI thread, so every change happens on that one thread.
        /// </summary>
        private ui_states cstate;
        private ui_states oldstate;

        /// <summary>
        /// Keeps the previous state so other_reply can go back to it. A second one-off command
        /// before the first one's reply keeps the state saved by the first.
        /// </summary>
        private void update_state(ui_states nstate)
        {
            if (cstate != ui_states.other_reply) oldstate = cstate;
            cstate = nstate;
        }
        
        class cmySubscriber : myserialv2.cSubscriber
        {
            private autofocus mOwner;

            public cmySubscriber(autofocus owner)
                : base(true)
            {
                this.mOwner = owner;
            }

            /// <summary>
            /// Forwards every reply whatever its keyword, since send_cmd never tags its commands.
            /// </summary>
            public override void OnPackageArrival(object sender, string data, string ref_keyword = null)
            {
                mOwner.process_replies(data);
            }
        }

        /// <summary>
        /// Only the MS2000 branch starts polling at once; otherwise polling waits for Start Poll.
        /// Setting SelectedIndex raises SelectedIndexChanged, which sets card_addr again from the
        /// chosen item.
        /// </summary>
        public autofocus(Object comport, Object axisdir)
        {
            af_serial = comport as myserialv2;
            myaxisdir = axisdir as axis_class;
            InitializeComponent();

            mysub = new cmySubscriber(this);

            cstate = ui_states.idle;
            oldstate = ui_states.idle;

            timer1.Interval = 250;
            // Puts the timer, button text and label in their stopped state before either branch
            // below.
            dis_poll();

            if (!myaxisdir.isMS2000)
            {
                cb_card_addr.BeginUpdate();
                for (int i = 0; i < myaxisdir.unique_addr.Length; i++) if (myaxisdir.unique_addr[i] !=null)
                        cb_card_addr.Items.Add(myaxisdir.unique_addr[i]);
                cb_card_addr.EndUpdate();
                card_addr = myaxisdir.unique_addr[0];
                cb_card_addr.SelectedIndex = 0;
            }
            else
            {
                cb_card_addr.Enabled = false;
                card_addr = "";
                en_poll();
            }
        }

        void en_poll()
        {
            timer1.Enabled = true;
            btn_poll.Text = "Stop Poll";
            // Seeding get_set1 and running the machine with no reply sends the first query;
            // replies drive the rest of the chain.
            update_state(ui_states.get_set1);
            af_state_machine("");
        }
        void dis_poll()
        {
            timer1.Enabled = false;
            btn_poll.Text = "Start Poll";
            l_fscore.Text = "focus score";
            // A reply still in flight then lands in idle and is ignored.
            update_state(ui_states.idle);
        }

        private void btn_poll_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                dis_poll();
            }
            else
            {
                en_poll();
            }
        }

        private delegate void dprocess_replies(string data);
        /// <summary>
        /// BeginInvoke queues this same call on the UI thread without blocking the port's caller,
        /// so the state machine and all control updates run there.
        /// </summary>
        private void process_replies(string data)
        {
            if (l_fscore.InvokeRequired)
            {
                this.BeginInvoke(new dprocess_replies(process_replies), new object[] { data });
            }
            else
            {
                af_state_machine(data);
            }
        }

        /// <summary>
        /// In any other state, including the startup chain and a pending button command, ticks send
        /// nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (cstate == ui_states.poll_score)
                send_cmd(poll_command);
        }

        /// <summary>
        /// Each stage moves the state before sending, so the reply to that command is read by the
        /// next stage.
        /// </summary>
        private void af_state_machine(string reply = "")
        {
            Tuple<decimal[], bool> numbers;
            switch (cstate)
            {
                case ui_states.get_set1:
                    update_state(ui_states.process_set1);
                    send_cmd("AFADJ x? y? z?");
                    break;
                case ui_states.process_set1:
                    update_state(ui_states.process_set2);
                    numbers = mr.parse_numbers(reply);
                    // Values are copied only when the reply yields exactly three numbers and the
                    // parser's flag is set; otherwise the controls keep their values and the chain
                    // still moves on.
                    if ((numbers.Item1.Length == 3) & numbers.Item2)
                    {
                        nup_zero.Value = numbers.Item1[0];
                        nup_video_amp.Value = numbers.Item1[1];
                        nup_gain.Value = numbers.Item1[2];
                    }
                    send_cmd("AF X? Y?");
                    break;
                case ui_states.process_set2:
                    update_state(ui_states.process_set3);
                    numbers = mr.parse_numbers(reply);
                    if ((numbers.Item1.Length == 2) & numbers.Item2)
                    {
                        nup_speed.Value = numbers.Item1[0];
                        nup_travel.Value = numbers.Item1[1];
                    }
                    send_cmd("AFC Y?");
                    break;
                case ui_states.process_set3:
                    // No command is sent here; the timer takes over from its next tick.
                    update_state(ui_states.poll_score);
                    numbers = mr.parse_numbers(reply);
                    if ((numbers.Item1.Length == 1) & numbers.Item2)
                    {
                        nup_frame.Value = numbers.Item1[0];
                    }
                    break;
                case ui_states.other_reply:
                    // The reply to a button command is not read, only used to restore the state
                    // saved before it.
                    update_state(oldstate);
                    break;
                case ui_states.poll_score:
                    numbers = mr.parse_numbers(reply);
                    // No flag check here: if the parse gives 1234.5 and 2, the label shows 1234.5.
                    if (numbers.Item1.Length > 0)
                        l_fscore.Text = numbers.Item1[0].ToString();
                    break;
            }
        }

        private void send_cmd(string cmd)
        {
            // Sends only while the port is open and get_buffer_count is under 50; otherwise the
            // command is not sent. With card_addr "2", "AF" goes out as "2AF".
            if (af_serial.isopen() && af_serial.get_buffer_count() < 50)
            {
                af_serial.tx_out(card_addr + cmd, mysub, null);
            }
            else if (cstate == ui_states.other_reply)
            {
                // A dropped one-off command gets no reply to go back on.
                update_state(oldstate);
            }
        }
        private void cb_card_addr_SelectedIndexChanged(object sender, EventArgs e)
        { 
            if (myaxisdir.isMS2000)
                card_addr = "";
            else
                card_addr = cb_card_addr.SelectedItem.ToString();
        }

        private void btn_af_Click(object sender, EventArgs e)
        {
            // Parks the state so the command's reply is not read as a poll or chain reply; each
            // button below does the same.
            update_state(ui_states.other_reply);
            send_cmd("AF");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            update_state(ui_states.other_reply);
            send_cmd("ss z");
        }

        private void btn_zero_Click(object sender, EventArgs e)
        {
            update_state(ui_states.other_reply);
            // The control's decimal goes out as text, e.g. "afadj x=50" with the default value.
            send_cmd("afadj x=" + nup_zero.Value.ToString());
        }

        private void btn_video_Click(object sender, EventArgs e)
        {
            update_state(ui_states.other_reply);
            send_cmd("afadj y=" + nup_video_amp.Value.ToString());
        }

        private void btn_gain_Click(object sender, EventArgs e)
        {
            update_state(ui_states.other_reply);
            send_cmd("afadj z=" + nup_gain.Value.ToString());
        }

        private void btn_speed_Click(object sender, EventArgs e)
        {
            update_state(ui_states.other_reply);
            send_cmd("af x=" + nup_speed.Value.ToString());
        }

        private void btn_travel_Click(object sender, EventArgs e)
        {
            update_state(ui_states.other_reply);
            // nup_travel has one decimal place, so its default goes out as e.g. "af y=0.1".
            send_cmd("af y=" + nup_travel.Value.ToString());
        }

        private void btn_frame_offset_Click(object sender, EventArgs e)
        {
            update_state(ui_states.other_reply);
            send_cmd("afc y=" + nup_frame.Value.ToString());
        }
    }
}
