using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Tiger_Control_Panel
{
    public partial class main_form : Form
    {
        // the one link and the one axis listing that every tool form is handed
        private myserialv2 comport = new myserialv2();
        private axis_class axisdir = new axis_class();

        public main_form()
        {
            InitializeComponent();
            cb_port.Items.AddRange(SerialPort.GetPortNames());
            cb_baud.SelectedIndex = 1;
            enable_tools(false);
        }
        private void enable_tools(bool enable)
        {
            foreach (Button btn in new Button[] { btn_led, btn_multicmd, btn_autofocus, btn_benable, btn_man_input, btn_maninput })
            {
                btn.Enabled = enable;
            }
        }
        /// <summary>
        /// A port that does not open is reported in the status label and the tools stay disabled.
        /// </summary>
        private void btn_connect_Click(object sender, EventArgs e)
        {
            if (comport.isopen())
            {
                comport.closecomm();
                enable_tools(false);
                btn_connect.Text = "Connect";
                label_status.Text = "Disconnected";
                return;
            }
            if (!comport.opencomm(cb_port.Text.Trim(), Convert.ToInt32(cb_baud.Text)))
            {
                label_status.Text = "Could not open " + cb_port.Text;
                return;
            }
            axisdir = read_axes(comport.chat("BU X"));
            label_build.Text = axisdir.build_name;
            label_axes.Text = axisdir.total_axes_present + " axes";
            label_status.Text = "Connected to " + cb_port.Text;
            btn_connect.Text = "Disconnect";
            enable_tools(true);
        }
        /// <summary>
        /// The "BU X" reply holds the build name on its first line, then the lines Motor Axes,
        /// Axis Types, Axis Addr and Axis Props with one value per axis. Without an Axis Addr
        /// line it is the single-box controller, whose axes all get the address "".
        /// </summary>
        private axis_class read_axes(string reply)
        {
            axis_class dir = new axis_class();
            string[] lines = reply.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length > 0) dir.build_name = lines[0].Trim();
            dir.isMS2000 = !reply.Contains("Axis Addr:");
            foreach (string line in lines)
            {
                int colon = line.IndexOf(':');
                if (colon < 0) continue;
                string name = line.Substring(0, colon).Trim();
                string[] values = line.Substring(colon + 1).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < values.Length && i < dir.axis_char_dir.Length; i++)
                {
                    switch (name)
                    {
                        case "Motor Axes":
                            dir.axis_char_dir[i] = values[i];
                            dir.total_axes_present = i + 1;
                            break;
                        case "Axis Types":
                            dir.axis_type_dir[i] = values[i];
                            break;
                        case "Axis Addr":
                            dir.axis_addr_dir[i] = values[i];
                            break;
                        case "Axis Props":
                            dir.axis_prop_dir[i] = Convert.ToInt32(values[i]);
                            break;
                    }
                }
            }
            if (dir.isMS2000)
            {
                for (int i = 0; i < dir.total_axes_present; i++) dir.axis_addr_dir[i] = "";
            }
            // the empty slots leave one null at the end, which the tool forms skip
            dir.unique_addr = dir.axis_addr_dir.Distinct().ToArray();
            return dir;
        }

        // Each tool is shown before it starts, so its handle exists when its first reply comes.
        private void btn_led_Click(object sender, EventArgs e)
        {
            LED_form led = new LED_form();
            led.Show();
            led.start(comport, axisdir);
        }
        private void btn_multicmd_Click(object sender, EventArgs e)
        {
            MultiCommand multicmd = new MultiCommand();
            multicmd.Show();
            multicmd.start(comport, axisdir);
        }
        private void btn_autofocus_Click(object sender, EventArgs e)
        {
            new autofocus(comport, axisdir).Show();
        }
        private void btn_benable_Click(object sender, EventArgs e)
        {
            benable_form benable = new benable_form();
            benable.Show();
            benable.start(comport, axisdir);
        }
        private void btn_man_input_Click(object sender, EventArgs e)
        {
            man_input_type2 man_input = new man_input_type2();
            man_input.Show();
            man_input.start(comport, axisdir);
        }
        private void btn_maninput_Click(object sender, EventArgs e)
        {
            maninput_form maninput = new maninput_form();
            maninput.Show();
            maninput.start(comport, axisdir);
        }
    }
}
