/*
 * Builds LED controls at run time from the axis directory and sends LED on/off and PWM commands
 * over a myserialv2 port. start must run first: it stores the port and directory, then adds one
 * CheckBox and one NumericUpDown per LED, with each pair sharing an index kept in the controls'
 * Name. The click and value-changed handlers read that index back to find the pair, then build the
 * command from the checkbox text plus a PWM value or "0". Replies come through the nested
 * subscriber, which hands them to process_led_reply on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Tiger_Control_Panel
{
    public partial class LED_form : Form
    {
        // DATAMEMBERS***************
        // management
        private myserialv2 led_serial;
        /// <summary>
        /// Passed with every tx_out so that replies to this form's commands come back through
        /// cmySubscriber.
        /// </summary>
        private cmySubscriber mysub;
        axis_class myaxisdir = new axis_class();
        /// <summary>
        /// Slot k of both arrays holds the two controls for LED k, so at most 32 LEDs get controls.
        /// </summary>
        NumericUpDown[] nud_pwm = new NumericUpDown[32];
        CheckBox[] cb_onoff = new CheckBox[32];
        // FUNCTIONS**************************
        public LED_form()
        {
            InitializeComponent();
            mysub = new cmySubscriber(this);
        }
        // Support functions
        private bool IsBitSet(byte b, int pos)
        {
            // Example: b = 64, pos = 6 gives 1 << 6 = 64 and 64 & 64 = 64, so the result is true;
            // pos counts from bit 0.
            return (b & (1 << pos)) != 0;

        }
        /// <summary>
        /// Both handlers use led_serial, so this must run before the user can click a created
        /// control.
        /// </summary>
        public void start(Object comport, Object axisdir)
        {
            led_serial = comport as myserialv2;
            myaxisdir = axisdir as axis_class;

            int ledcount = 0;
            try
            {
                int num_led_per_axis = 0;
                for (int i = 0; i < myaxisdir.total_axes_present; i++)
                {
                    num_led_per_axis = 0;
                    // An axis type containing "i" gets four LEDs; any other axis gets one LED only
                    // when bit 6 of its property byte is set, and otherwise none.
                    if (myaxisdir.axis_type_dir[i].Contains("i"))
                    {
                        num_led_per_axis = 4;
                    }
                    else
                    {
                        if (IsBitSet((byte)myaxisdir.axis_prop_dir[i], 6))
                        {
                            num_led_per_axis = 1;
                        }
                    }
                    for (int j = 0; j < num_led_per_axis; j++)
                    {
                        string led_char = "x";
                        // LED j of an axis is named x, y, z, f for j = 0..3; a single-LED axis
                        // always gets "x".
                        switch (j)
                        {
                            case 1:
                                led_char = "y";
                                break;
                            case 2:
                                led_char = "z";
                                break;
                            case 3:
                                led_char = "f";
                                break;
                            default:
                                led_char = "x";
                                break;
                        }

                        // Create the CheckBox
                        cb_onoff[ledcount] = new CheckBox();
                        // This text is also the command prefix: for axis address 2, LED x, the
                        // text is "2 LED x=", and a checked box at 20 sends "2 LED x=20".
                        cb_onoff[ledcount].Text = myaxisdir.axis_addr_dir[i] + " LED " + led_char + "=";
                        cb_onoff[ledcount].Size = new Size(100, 17);
                        cb_onoff[ledcount].Location = new Point(10, 60 + 40 * ledcount);
                        cb_onoff[ledcount].Click += new EventHandler(led_action);
                        // The running LED index, not the per-axis j, so the handlers can parse it
                        // back to an array slot.
                        cb_onoff[ledcount].Name = ledcount.ToString();
                        cb_onoff[ledcount].Checked = true;
                        this.Controls.Add(cb_onoff[ledcount]);
                        // create the numeric up down control
                        nud_pwm[ledcount] = new NumericUpDown();
                        nud_pwm[ledcount].Size = new Size(100, 17);
                        nud_pwm[ledcount].Minimum = 0;
                        nud_pwm[ledcount].Maximum = 100;
                        nud_pwm[ledcount].Value = 20;
                        nud_pwm[ledcount].Name = ledcount.ToString();
                        nud_pwm[ledcount].Increment = 1;
                        nud_pwm[ledcount].Location = new Point(110, 60 + 40 * ledcount);
                        nud_pwm[ledcount].ValueChanged += new EventHandler(led_pwm_changed);
                        this.Controls.Add(nud_pwm[ledcount]);

                        ledcount++;

                    }

                }

                // Rows are 40 px apart from y = 60; for 3 LEDs the form becomes 300 by 150 + 120 =
                // 270.
                this.Size = new Size(300, 150 + 40 * ledcount);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checked sends the current PWM value and unchecked sends 0, so unchecking turns the LED
        /// off while its PWM setting is kept.
        /// </summary>
        private void led_action(object sender, EventArgs e)
        {
            if (led_serial.isopen())
            {
                CheckBox cb_this = sender as CheckBox;
                int led_ref_val = Convert.ToInt16(cb_this.Name);
                string cmd_prefix = cb_this.Text;
                string str_to_send="";
                if (cb_this.Checked)
                {
                    //send command immediately to TC
                    str_to_send = cmd_prefix + nud_pwm[led_ref_val].Value.ToString();
                }
                else
                {
                    str_to_send = cmd_prefix + "0";
                }

                try
                {
                    led_serial.tx_out(str_to_send,mysub,null);
                }
                catch
                {
                }

            }



        }
        /// <summary>
        /// Sends nothing while the matching checkbox is unchecked; the new value goes out only when
        /// led_action runs on the next check.
        /// </summary>
        private void led_pwm_changed(object sender, EventArgs e)
        {
            if (led_serial.isopen())
            {
                NumericUpDown nud_this = sender as NumericUpDown;
                int led_ref_val = Convert.ToInt16(nud_this.Name);
                string cmd_prefix = cb_onoff[led_ref_val].Text;
                bool ison = cb_onoff[led_ref_val].Checked;
                string str_to_send = "";

                if (ison)
                {
                    //send command immediately to TC
                    str_to_send = cmd_prefix + nud_this.Value.ToString();
                    try
                    {
                        led_serial.tx_out(str_to_send, mysub, null);
                    }
                    catch
                    {
                    }
                }

            }
        }
        private delegate void dprocess_led_reply(string reply, int i);
        /// <summary>
        /// Replies can arrive off the UI thread, so the call is re-queued with BeginInvoke until it
        /// runs on the thread that owns the controls.
        /// </summary>
        private void process_led_reply(string reply, int i)
        {
            if (cb_onoff[i].InvokeRequired)
            {
                BeginInvoke(new dprocess_led_reply(process_led_reply), new object[] { reply, i });
            }
            else
            {
                try
                {
                }
                catch
                {
                }
            }
        }


       

        


        private class cmySubscriber : myserialv2.cSubscriber
        {

            LED_form mOwner;


            public cmySubscriber(LED_form owner)
                : base(true)
            {
                mOwner = owner;


            }
            public override void OnPackageArrival(object sender, string data, string ref_keyword = null)
            {
                // Replies with no ref_keyword are dropped; otherwise the trimmed keyword is parsed
                // as the LED index passed on.
                if (!string.IsNullOrEmpty(ref_keyword))
                {
                    mOwner.process_led_reply(data, Convert.ToInt16(ref_keyword.Trim()));
                }
            }

          
        }
    }
}
