/*
 * Shows one row per card address with four check boxes mirroring that card's button-enable bits,
 * plus a button that sends its own caption as a command; all rows are built at run time. start
 * must be called after construction. It builds the rows from the axis directory, then sends a
 * status query per address tagged with that row's index. Tagged replies come back through the
 * subscriber, are marshalled to the UI thread and decoded bit by bit into the boxes. Clicking any
 * box re-encodes all four boxes of its row into one number and sends it to that card.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace Tiger_Control_Panel
{
    public partial class benable_form : Form
    {
        private myserialv2 benable_serial;
        private cmySubscriber mysub;
        private axis_class myaxisdir = new axis_class();
        /// <summary>
        /// Row controls are indexed by the unique_addr index, so slots for null addresses stay
        /// null.
        /// </summary>
        private CheckBox[] cb_zero = new CheckBox[32];
        private CheckBox[] cb_home = new CheckBox[32];
        private CheckBox[] cb_at = new CheckBox[32];
        private CheckBox[] cb_joy = new CheckBox[32];
        private Label[] label_card = new Label[32];
        private Button[] btn_ssz = new Button[32];

        /// <summary>
        /// The form does nothing with the port until start supplies it and the axis directory.
        /// </summary>
        public benable_form()
        {
            InitializeComponent();

            mysub = new cmySubscriber(this);
        }

        public void start(Object comport, Object axisdir)
        {
            benable_serial = comport as myserialv2;
            myaxisdir = axisdir as axis_class;
            
            // Height grows 30 px per axis, e.g. 3 axes give 400 by 240, while the rows below are
            // spaced 40 px per address index, e.g. index 2 sits at y = 140.
            this.Size = new System.Drawing.Size(400, 150 + 30 * myaxisdir.total_axes_present);
            try
            {
                // Every unique_addr entry that is not null gets a row, 40 px apart starting at y =
                // 60. An exception stops further rows but leaves the form open.
                for (int i = 0; i < myaxisdir.unique_addr.Length; i++) if (myaxisdir.unique_addr[i] != null)
                {


                    label_card[i] = new Label();
                    label_card[i].Text = "#" + myaxisdir.unique_addr[i] + " ";
                    // Appends the letter of each directory slot but the last whose address matches
                    // this card, e.g. "#1 XY".
                    for (int j = 0; j < myaxisdir.axis_char_dir.Length - 1; j++)
                    {
                        if (myaxisdir.unique_addr[i] == myaxisdir.axis_addr_dir[j])
                        {
                            label_card[i].Text += myaxisdir.axis_char_dir[j];
                        }
                    }
                    label_card[i].Size = new System.Drawing.Size(80, 13);
                    label_card[i].Location = new System.Drawing.Point(10, 60 + 40 * i);
                    this.Controls.Add(label_card[i]);


                    cb_at[i] = new CheckBox();
                    cb_at[i].Text = "@";
                    cb_at[i].Size = new System.Drawing.Size(35, 17);
                    cb_at[i].Location = new System.Drawing.Point(115, 60 + 40 * i);
                    cb_at[i].Click += new System.EventHandler(benable_action);
                    // The row index stored in Name lets benable_action find the other three boxes
                    // of the same row.
                    cb_at[i].Name = i.ToString();
                    this.Controls.Add(cb_at[i]);

                    cb_home[i] = new CheckBox();
                    cb_home[i].Text = "H";
                    cb_home[i].Size = new System.Drawing.Size(35, 17);
                    cb_home[i].Location = new System.Drawing.Point(165, 60 + 40 * i);
                    cb_home[i].Click += new System.EventHandler(benable_action);
                    cb_home[i].Name = i.ToString();
                    this.Controls.Add(cb_home[i]);

                    cb_zero[i] = new CheckBox();
                    cb_zero[i].Text = "Z";
                    cb_zero[i].Size = new System.Drawing.Size(35, 17);
                    cb_zero[i].Location = new System.Drawing.Point(215, 60 + 40 * i);
                    cb_zero[i].Click += new System.EventHandler(benable_action);
                    cb_zero[i].Name = i.ToString();
                    this.Controls.Add(cb_zero[i]);

                    cb_joy[i] = new CheckBox();
                    cb_joy[i].Text = "J";
                    cb_joy[i].Size = new System.Drawing.Size(35, 17);
                    cb_joy[i].Location = new System.Drawing.Point(265, 60 + 40 * i);
                    cb_joy[i].Click += new System.EventHandler(benable_action);
                    cb_joy[i].Name = i.ToString();
                    this.Controls.Add(cb_joy[i]);

                    btn_ssz[i] = new Button();
                    // The caption is the full command btn_press sends, e.g. "2ss z" for address 2.
                    btn_ssz[i].Text = myaxisdir.unique_addr[i] + "ss z";
                    btn_ssz[i].Size = new System.Drawing.Size(35, 20);
                    btn_ssz[i].Location = new System.Drawing.Point(315, 60 + 40 * i);
                    btn_ssz[i].Click += new System.EventHandler(btn_press);
                    this.Controls.Add(btn_ssz[i]);
                }
            }
            catch
            {
            }

            //send status queries to all connected devices
            if (benable_serial.isopen())
            {
                if (myaxisdir.isMS2000)
                {
                    // MS2000 takes no address prefix, and the "0" keyword routes its reply to row
                    // 0.
                    benable_serial.tx_out("be z?", mysub, "0");
                }
                else
                {
                    for (int i = 0; i < myaxisdir.unique_addr.Length; i++) if (myaxisdir.unique_addr[i] != null)
                    {
                        try
                        {
                            // The keyword carries the row index back with the reply so it lands in
                            // the right row.
                            benable_serial.tx_out(myaxisdir.unique_addr[i] + "be z?", mysub, i.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        class cmySubscriber : myserialv2.cSubscriber
        {
            private benable_form mOwner;

            public cmySubscriber(benable_form owner)
                : base(true)
            {
                this.mOwner = owner;
            }

            public override void OnPackageArrival(object sender, string data, string ref_keyword = null)
            {
                // Only tagged replies, those to the status queries, are decoded; replies to
                // commands sent with a null keyword are dropped.
                if (!string.IsNullOrEmpty(ref_keyword))
                {
                    mOwner.process_benable_reply(data, Convert.ToInt16(ref_keyword.Trim()));
                }
            }
        }
        private delegate void dprocess_benable_reply(string reply, int i);
        private void process_benable_reply(string reply, int i)
        {
            // Replies may arrive off the UI thread, so the call is re-queued there before any box
            // is touched.
            if (cb_zero[i].InvokeRequired)
            {
                this.BeginInvoke(new dprocess_benable_reply(process_benable_reply),new Object[] {reply,i});
            }
            else
            {
                string binstr;
                // Trim strips these characters from both ends only, leaving a number for
                // Convert.ToInt16; any parse failure is caught and the row is left unchanged.
                char[] trimlist = { ':', 'Z', '=', 'A', '\r', '\n' };
                try
               
                {
                    // Bits are read from the right end of the binary text: bit 0 sets Z, bit 1 H,
                    // bit 2 @, bit 3 J. For example, 13 gives 1101, checking Z, @ and J but not H.
                    // A shorter text such as 5 (101) throws on the fourth lookup, and the catch
                    // keeps the boxes already set. Boxes are only ever checked here, never
                    // cleared.
                    binstr = Convert.ToString(Convert.ToInt16(reply.Trim(trimlist)), 2);
                    if (binstr.Substring(binstr.Length - 1, 1).Contains('1'))
                    {
                        cb_zero[i].Checked = true;
                    }
                    if (binstr.Substring(binstr.Length - 2, 1).Contains('1'))
                    {
                        cb_home[i].Checked = true;
                    }
                    if (binstr.Substring(binstr.Length - 3, 1).Contains('1'))
                    {
                        cb_at[i].Checked = true;
                    }
                    if (binstr.Substring(binstr.Length - 4, 1).Contains('1'))
                    {
                        cb_joy[i].Checked = true;
                    }
                }
                catch
                {
                }
            }
        }
        private void btn_press(object sender, EventArgs e)
        {
            Button btn_sender = sender as Button;
            if (benable_serial.isopen())
            {
                benable_serial.tx_out(btn_sender.Text, mysub, null);
            }
        }
        private void benable_action(object sender, EventArgs e)
        {
            if (benable_serial.isopen())
            {
                 CheckBox checkBox_sender = sender as CheckBox;
                int index = Convert.ToInt16(checkBox_sender.Name);
                // Rebuilds the whole mask from the row's four boxes, whose Checked already
                // reflects this click: J is 8, @ 4, H 2 and Z 1. For example, @ and Z checked give
                // 5, sent as "3be z=5" for address 3.
                int BENABLE_num = 0;
                if (cb_joy[index].Checked)
                {
                    BENABLE_num += 8;
                }
                if (cb_at[index].Checked)
                {
                    BENABLE_num += 4;
                }
                if (cb_home[index].Checked)
                {
                    BENABLE_num += 2;
                }
                if (cb_zero[index].Checked)
                {
                    BENABLE_num += 1;
                }
                try
                {
                    // Sent with no keyword, so the subscriber ignores the reply.
                    benable_serial.tx_out(myaxisdir.unique_addr[index] + "be z=" + BENABLE_num, mysub, null);
                }
                catch
                {
                }
                }
        }
    }
}
