/*
 * Steps through a list of serial commands one at a time. The text box holds commands split by ";",
 * reset_task splits it into cmd_list, and each STEP click sends the entry at cmd_step with tx_out
 * and advances the counter, wrapping to 0. The combo box replaces the text with a preset list and
 * resets.
 */
using System;
using System.Windows.Forms;
namespace Tiger_Control_Panel
{
    public partial class MultiCommand : Form
    {
        private int cmd_step;
        private int total_cmds;
        private string[] cmd_list;
        private myserialv2 multicmd_serial;
        axis_class myaxisdir = new axis_class();
        private cmySubscriber mysub;
        /// <summary>
        /// Only CR and LF are trimmed from the ends, so spaces around commands are sent as typed.
        /// </summary>
        private char[] trimlist = new char[] { '\r', '\n' };
        private string[] test_list = new string[] { "MMirror", "PLogic", "TTL out" };
        public MultiCommand()
        {
            InitializeComponent();
            mysub = new cmySubscriber(this);
            cmd_step = 0;
            total_cmds = 0;
            // The same text as the "MMirror" preset, so the form opens with that list loaded.
            tb_cmd_list.Text = "saa a=8000 b=8000 c=8000 d=8000;saf a=40 b=10 c=40 d=10;sam a=1 b=1;! a b;sam c=1 d=1;! c d";
            // initialize the mergedtxt and cmd_list strings
            reset_task();

            // initialize the test lists
            cb_mc_test.BeginUpdate();
            foreach (string tst in test_list)
            {
                cb_mc_test.Items.Add(tst);
            }
            cb_mc_test.EndUpdate();
        }
        public void start(Object comport, Object axisdir)
        {
            multicmd_serial = comport as myserialv2;
            myaxisdir = axisdir as axis_class;

        }
        private void reset_task()
        {
            cmd_step = 0;
            label_cmdno.Text = cmd_step.ToString();
            // Example: "a;b;c" gives three entries; Split keeps empty pieces, so text ending in
            // ";" counts one extra empty entry.
            cmd_list = tb_cmd_list.Text.Trim(trimlist).Split(new char[] { ';' });
            total_cmds = cmd_list.Length;
            
        }
        private void btn_reset_Click(object sender, EventArgs e)
        {
            reset_task();
        }

        /// <summary>
        /// Sends only while the port is open; the label then shows the index of the next command to
        /// send.
        /// </summary>
        private void btn_step_Click(object sender, EventArgs e)
        {
            if (multicmd_serial.isopen())
            {
                    multicmd_serial.tx_out(cmd_list[cmd_step], mysub, null);

                cmd_step++;

               // With 3 commands, steps send entries 0, 1, 2, and the third step sets cmd_step
               // back to 0.
               if (!(cmd_step < total_cmds))
                {
                    cmd_step = 0;
                }
                label_cmdno.Text = cmd_step.ToString();
            }
        }

        private void cb_mc_test_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_mc_test.Text.Contains(test_list[0]))
            {
                tb_cmd_list.Text = "saa a=8000 b=8000 c=8000 d=8000;saf a=40 b=10 c=40 d=10;sam a=1 b=1;! a b;sam c=1 d=1;! c d";
                reset_task();
            }
            else if (cb_mc_test.Text.Contains(test_list[1]))
            {
                tb_cmd_list.Text = "6cca x=4;6cca x=19";
                reset_task();
            }
            else if (cb_mc_test.Text.Contains(test_list[2]))
            {
                tb_cmd_list.Text = "";
                if (myaxisdir.unique_addr.Length < 1) return;
                // Two lines per non-null address: for addresses "1" and "2" the text is "1 TTL X=2
                // Y=1;1 TTL Y=0;2 TTL X=2 Y=1;2 TTL Y=0;".
                for (int i = 0; i < myaxisdir.unique_addr.Length; i++) if (myaxisdir.unique_addr[i] != null)
                {
                    tb_cmd_list.Text += myaxisdir.unique_addr[i] + " TTL X=2 Y=1;" + myaxisdir.unique_addr[i] + " TTL Y=0;";
                }
                reset_task();
            }
        }


        private class cmySubscriber : myserialv2.cSubscriber
        {

            MultiCommand mOwner;


            public cmySubscriber(MultiCommand owner)
                : base(true)
            {
                mOwner = owner;


            }
            /// <summary>
            /// Replies to these commands are accepted and ignored.
            /// </summary>
            public override void OnPackageArrival(object sender, string data, string ref_keyword = null)
            {
            }


        }
    }
}
