/*
 * Makes one checkbox per axis that toggles that axis with "J <axis>+" or "J <axis>-" through a
 * myserial port, whose chat call waits for a reply. start sends "-" for every axis at load, so all
 * boxes begin unchecked to match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tiger_Control_Panel
{
    public partial class maninput_form : Form
    {
        private myserial maninput_serial;
        axis_class myaxisdir = new axis_class();
        CheckBox[] cb_man = new CheckBox[32];

        public maninput_form()
        {
            InitializeComponent();
        }
        public void start(Object comport, Object axisdir)
        {
            maninput_serial = comport as myserial;
            myaxisdir = axisdir as axis_class;
            // Rows are 30 px apart from y = 40; 4 axes give a height of 150 + 120 = 270.
            this.Size = new Size(275, 150 + 30 * myaxisdir.total_axes_present);
            for (int i = 0; i < myaxisdir.total_axes_present; i++)
            {
                // Create the CheckBox
                cb_man[i] = new CheckBox();
                cb_man[i].Text = myaxisdir.axis_char_dir[i]; 
                cb_man[i].Location = new Point(10, 40 + 30 * i);
                cb_man[i].Click += new EventHandler(maninput_action);
                this.Controls.Add(cb_man[i]);
                if (maninput_serial.isopen())
                {
                    maninput_serial.chat("J " + myaxisdir.axis_char_dir[i] + "-");
                }
            }

            
        }
        private void maninput_action(object sender, EventArgs e)
        {
            CheckBox cb_this = sender as CheckBox;
            if (maninput_serial.isopen())
            {
                if (cb_this.Checked)
                {
                    maninput_serial.chat("J " + cb_this.Text + "+");
                }
                else
                {
                    maninput_serial.chat("J " + cb_this.Text + "-");
                }
            }
        }
    }
}
