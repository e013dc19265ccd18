/*
 * Assigns each of four manual inputs (joystick X and Y, right and left knob) to an axis by sending
 * "J" commands. start fills the four combo boxes with every axis letter and clears the non-wheel
 * axes to 0, but only when the port is open. When a combo box changes, cb_owner_field looks up
 * which input it is, remembers its previous axis in old_owners, and sends one command that clears
 * that axis and assigns the new one the input's code.
 */
using System;
using System.Windows.Forms;

namespace Tiger_Control_Panel
{
    public partial class man_input_type2 : Form
    {
        #region vars_and_datamembers
        private myserialv2 man_input_com;
        private cmySubscriber mysub;
        axis_class myaxisdir = new axis_class();
        /// <summary>
        /// The input codes sent after "=" in a "J" command; 0 clears an axis.
        /// </summary>
        public const uint JOYSTICK_X = 2;
        public const uint JOYSTICK_Y = 3;
        public const uint KNOB_RIGHT = 22;
        public const uint KNOB_LEFT = 23;
        /// <summary>
        /// Previous axis per input: 0 joystick X, 1 joystick Y, 2 right knob, 3 left knob.
        /// </summary>
        string[] old_owners = new string[4];
        #endregion

        #region funcs
        public man_input_type2()
        {
            InitializeComponent();
            mysub = new cmySubscriber(this);

        }
        public void start(Object comport, Object axisdir)
        {
            man_input_com = comport as myserialv2;
            myaxisdir = axisdir as axis_class;
            // With the port closed, the combo boxes stay empty and no command is sent.
            if (man_input_com.isopen())
            {
                //initialize
                int i;
                string str_out = "J ";
                cb_joy_x.BeginUpdate();
                cb_joy_y.BeginUpdate();
                cb_left_knob.BeginUpdate();
                cb_right_knob.BeginUpdate();

                for (i = 0; i < myaxisdir.total_axes_present; i++)
                {
                    
                    // Axes whose type contains "w" are left out of the clear command but still
                    // listed; with non-wheel axes X and Y, str_out becomes "J X=0 Y=0 ".
                    if (!myaxisdir.axis_type_dir[i].Contains("w"))// if its not a wheel
                    {
                        str_out = str_out + myaxisdir.axis_char_dir[i] + "=0 ";
                    }

                    //add to the lists
                        cb_joy_x.Items.Add(myaxisdir.axis_char_dir[i]);
                        cb_joy_y.Items.Add(myaxisdir.axis_char_dir[i]);
                        cb_left_knob.Items.Add(myaxisdir.axis_char_dir[i]);
                        cb_right_knob.Items.Add(myaxisdir.axis_char_dir[i]);
                }
                cb_joy_x.EndUpdate();
                cb_joy_y.EndUpdate();
                cb_left_knob.EndUpdate();
                cb_right_knob.EndUpdate();

                // Set all non-wheel axes to 0 at start.
                man_input_com.tx_out(str_out,mysub,null);

                // ready the old_owners array - null it ie set to zeros
                for (i = 0; i < old_owners.Length; i++)
                {
                    old_owners[i] = null;
                }
            }
        }
        /// <summary>
        /// The input is found from the control's Name. Example: joystick X on "X", user picks "Y":
        /// old_owner is "X", and "J X=0 Y=2" is sent.
        /// </summary>
        private void cb_owner_field(object sender, EventArgs e)
        {
            ComboBox cb_this = sender as ComboBox;
            string old_owner=null;
            uint input_code=0; // nothing is uint val zero
            //indentify the sender
            if (string.IsNullOrWhiteSpace(cb_this.Text)) return; // if blank for some reason.
            if (cb_this.Name.Contains("joy_x"))
            {
                old_owner = old_owners[0];
                input_code = JOYSTICK_X;
                old_owners[0] = cb_this.Text.Trim();
            }
             else if (cb_this.Name.Contains("joy_y"))
            {
                old_owner = old_owners[1];
                input_code = JOYSTICK_Y;
                old_owners[1] = cb_this.Text.Trim();
            }
            else if (cb_this.Name.Contains("right"))
            {
                old_owner = old_owners[2];
                input_code = KNOB_RIGHT;
                old_owners[2] = cb_this.Text.Trim();
            }
            else if (cb_this.Name.Contains("left"))
            {
                old_owner =old_owners[3];
                input_code = KNOB_LEFT;
                old_owners[3] = cb_this.Text.Trim();
            }
            
            // The first assignment of an input has no earlier axis to clear.
            if (string.IsNullOrEmpty(old_owner)) //if no previous owner.
            {
                //trig event
                man_input_com.tx_out("J " + cb_this.Text.Trim() + "=" + input_code.ToString(),mysub,null);
            }
            else  // else if there is an oowner name we have to remove it from the other axis before assigning to this new one.
            {
                //trig event
                man_input_com.tx_out("J " + old_owner + "=0 " + cb_this.Text.Trim() + "="+input_code.ToString(),mysub,null);
            }
           
        }
        #endregion

        
        #region subscriber_struct
        
        private class cmySubscriber : myserialv2.cSubscriber
        {

            man_input_type2 mOwner;


            public cmySubscriber(man_input_type2 owner)
                : base(true)
            {
                mOwner = owner;


            }
            public override void OnPackageArrival(object sender, string data, string ref_keyword = null)
            {
            }


        }
        #endregion
    }
}
