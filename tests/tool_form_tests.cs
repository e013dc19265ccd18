/*
 * Drives each tool window opened from main_form's buttons and checks the command lines it sends
 * and how it reads replies. Each test connects, opens the window by clicking its button, then
 * works its controls found by name. The connect's BU X comes first, so every expected list starts
 * with it. Replies come from the answer delegate; autofocus_answer serves the autofocus tests, and
 * its score field is changed mid-test to show that polling goes on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tiger_Control_Panel;
using Xunit;

namespace ControlPanel.Tests
{
    public class tool_form_tests : IDisposable
    {
        private session s = new session();

        [Fact]
        public void led_rows_follow_the_axis_types_and_props_bit_6()
        {
            LED_form led = s.open<LED_form>("btn_led");
            CheckBox[] rows = session.field<CheckBox[]>(led, "cb_onoff");
            // Rows fill the array from the start and the first null slot ends them; which rows
            // appear follows the axis types and bit 6, value 64, of the props.
            Assert.Equal(new[] { "2 LED x=", "3 LED x=", "3 LED y=", "3 LED z=", "3 LED f=" }, rows.TakeWhile(r => r != null).Select(r => r.Text));
        }

        [Fact]
        public void led_click_sends_the_level_or_0_and_a_level_change_only_on_a_checked_row()
        {
            LED_form led = s.open<LED_form>("btn_led");
            CheckBox row = session.field<CheckBox[]>(led, "cb_onoff")[0];
            NumericUpDown level = session.field<NumericUpDown[]>(led, "nud_pwm")[0];
            session.click(row);
            level.Value = 30;
            session.click(row);
            level.Value = 31;
            // Four actions give three commands: the first click sends 0, the change to 30 sends
            // nothing, the second click sends 30 and the change to 31 sends 31, so the first click
            // left the row unchecked.
            Assert.Equal(new[] { "BU X", "2 LED x=0", "2 LED x=30", "2 LED x=31" }, s.lines(4));
        }

        [Fact]
        public void step_sends_the_commands_in_order_wraps_to_0_and_reset_rereads_the_box()
        {
            MultiCommand multi = s.open<MultiCommand>("btn_multicmd");
            TextBox list = session.find<TextBox>(multi, "tb_cmd_list");
            Button step = session.find<Button>(multi, "btn_step");
            list.Text = "a;b";
            session.find<Button>(multi, "btn_reset").PerformClick();
            step.PerformClick();
            step.PerformClick();
            Assert.Equal("0", session.find<Label>(multi, "label_cmdno").Text);
            list.Text = "c";
            step.PerformClick();
            session.find<Button>(multi, "btn_reset").PerformClick();
            step.PerformClick();
            // Reset reads a;b, the steps send a then b and wrap the counter to 0; editing the text
            // to c is not seen by the next step, which sends a again, until reset rereads it and
            // the step sends c.
            Assert.Equal(new[] { "BU X", "a", "b", "a", "c" }, s.lines(5));
        }

        [Fact]
        public void the_ttl_out_preset_is_built_from_the_card_addresses()
        {
            MultiCommand multi = s.open<MultiCommand>("btn_multicmd");
            session.find<ComboBox>(multi, "cb_mc_test").SelectedIndex = 2;
            // Preset index 2 repeats the pair X=2 Y=1 then Y=0 for each card address 1 to 4 in
            // order, every command ending in a semicolon.
            Assert.Equal("1 TTL X=2 Y=1;1 TTL Y=0;2 TTL X=2 Y=1;2 TTL Y=0;3 TTL X=2 Y=1;3 TTL Y=0;4 TTL X=2 Y=1;4 TTL Y=0;",
                session.find<TextBox>(multi, "tb_cmd_list").Text);
        }

        [Fact]
        public void the_last_card_of_a_full_listing_gets_its_ttl_commands_and_button_enable_row()
        {
            // 32 axes leave no empty slot: 31 on card 1, the last on card 2
            s.answer = command => command != "BU X" ? ":A\r\n" : "Full build\rMotor Axes: " + string.Join(" ", Enumerable.Range(0, 32)) +
                "\rAxis Addr: " + string.Join(" ", Enumerable.Repeat("1", 31)) + " 2\r\n";
            // With no empty slot left, the preset and the button-enable queries must still reach
            // the last card, 2.
            MultiCommand multi = s.open<MultiCommand>("btn_multicmd");
            session.find<ComboBox>(multi, "cb_mc_test").SelectedIndex = 2;
            Assert.Equal("1 TTL X=2 Y=1;1 TTL Y=0;2 TTL X=2 Y=1;2 TTL Y=0;", session.find<TextBox>(multi, "tb_cmd_list").Text);
            session.find<Button>(Application.OpenForms.OfType<main_form>().Single(), "btn_benable").PerformClick();
            // Button enable queries each card's mask with the card address as prefix.
            Assert.Equal(new[] { "BU X", "1be z?", "2be z?" }, s.lines(3));
        }

        /// <summary>
        /// Reply to the score read; tests change it to see a new value reach the form.
        /// </summary>
        private string score = "Z=123 :A\r\n";
        private string autofocus_answer(string command)
        {
            // Leading card digits are stripped so that, for example, "2rdadc z?" and "rdadc z?"
            // both get the score; anything not listed gets a bare :A.
            switch (command.TrimStart('1', '2', '3', '4'))
            {
                case "BU X": return session.listing;
                case "AFADJ x? y? z?": return "X=40 Y=60 Z=2 :A\r\n";
                case "AF X? Y?": return "X=20 Y=1.5 :A\r\n";
                case "AFC Y?": return "Y=4.5 :A\r\n";
                case "rdadc z?": return score;
                default: return ":A\r\n";
            }
        }

        [Fact]
        public void autofocus_reads_back_its_settings_then_polls_the_score()
        {
            s.answer = autofocus_answer;
            autofocus af = s.open<autofocus>("btn_autofocus");
            Assert.Equal(new[] { "BU X" }, s.lines());
            session.find<Button>(af, "btn_poll").PerformClick();
            session.wait_until(() => session.find<Label>(af, "l_fscore").Text == "123");
            Assert.Equal("123", session.find<Label>(af, "l_fscore").Text);
            // Polling first reads back card 1's settings, then the score.
            Assert.Equal(new[] { "BU X", "1AFADJ x? y? z?", "1AF X? Y?", "1AFC Y?", "1rdadc z?" }, s.lines(5).Take(5));
            // AFADJ's X, Y and Z fill zero, video amp and gain; AF's X and Y fill speed and
            // travel; AFC's Y fills frame.
            Assert.Equal(new[] { 40m, 60m, 2m, 20m, 1.5m, 4.5m },
                new[] { "nup_zero", "nup_video_amp", "nup_gain", "nup_speed", "nup_travel", "nup_frame" }.Select(n => session.find<NumericUpDown>(af, n).Value));
        }

        [Fact]
        public void an_update_goes_out_with_the_chosen_card_prefix_and_polling_resumes_after_its_reply()
        {
            s.answer = autofocus_answer;
            autofocus af = s.open<autofocus>("btn_autofocus");
            // Index 1 picks card 2, so every later command starts with 2.
            session.find<ComboBox>(af, "cb_card_addr").SelectedIndex = 1;
            session.find<Button>(af, "btn_poll").PerformClick();
            session.wait_until(() => session.find<Label>(af, "l_fscore").Text == "123");
            session.find<NumericUpDown>(af, "nup_zero").Value = 33;
            session.find<Button>(af, "btn_zero").PerformClick();
            score = "Z=124 :A\r\n";
            session.wait_until(() => session.find<Label>(af, "l_fscore").Text == "124");
            Assert.Equal("124", session.find<Label>(af, "l_fscore").Text);
            // The update goes out in lower case with the new value, and the last line is the score
            // read again, so polling resumed after its reply.
            Assert.Contains("2afadj x=33", s.lines());
            Assert.Equal("2rdadc z?", s.lines().Last());

            // two one-off commands before a reply, then one dropped while disconnected
            session.find<Button>(af, "btn_video").PerformClick();
            // Two one-off commands sent before a reply still let polling resume, shown by the
            // score reaching 125.
            session.find<Button>(af, "btn_gain").PerformClick();
            score = "Z=125 :A\r\n";
            session.wait_until(() => session.find<Label>(af, "l_fscore").Text == "125");
            Assert.Equal("125", session.find<Label>(af, "l_fscore").Text);
            Button connect = session.find<Button>(Application.OpenForms.OfType<main_form>().Single(), "btn_connect");
            connect.PerformClick();
            session.wait_until(() => false, 300);
            // Saving while disconnected; after the reconnect, polling goes on and the score
            // reaches 126.
            session.find<Button>(af, "btn_save").PerformClick();
            connect.PerformClick();
            score = "Z=126 :A\r\n";
            session.wait_until(() => session.find<Label>(af, "l_fscore").Text == "126");
            Assert.Equal("126", session.find<Label>(af, "l_fscore").Text);
        }

        [Fact]
        public void the_single_box_controller_is_sent_commands_without_prefix()
        {
            s.answer = command => command == "BU X" ? session.single_listing : autofocus_answer(command);
            autofocus af = s.open<autofocus>("btn_autofocus");
            session.wait_until(() => session.find<Label>(af, "l_fscore").Text == "123");
            // The single box gets the same commands with no card digit in front.
            Assert.Equal(new[] { "BU X", "AFADJ x? y? z?", "AF X? Y?", "AFC Y?", "rdadc z?" }, s.lines(5).Take(5));

            main_form main = Application.OpenForms.OfType<main_form>().Single();
            af.Dispose();
            session.find<Button>(main, "btn_benable").PerformClick();
            benable_form benable = Application.OpenForms.OfType<benable_form>().Single();
            session.wait_until(() => s.lines().Last() == "be z?");
            // Button enable queries the one box once and builds one row: slot 0 exists and slot 1
            // stays null.
            Assert.Single(s.lines(), line => line.Contains("be z"));
            Assert.NotNull(session.field<CheckBox[]>(benable, "cb_zero")[0]);
            Assert.Null(session.field<CheckBox[]>(benable, "cb_zero")[1]);
        }

        [Fact]
        public void button_enable_checks_the_boxes_of_each_cards_mask()
        {
            s.answer = command => command == "BU X" ? session.listing : command == "1be z?" ? "Z=5 :A\r\n" : ":A\r\n";
            benable_form benable = s.open<benable_form>("btn_benable");
            Assert.Equal(new[] { "BU X", "1be z?", "2be z?", "3be z?", "4be z?" }, s.lines(5));
            CheckBox zero = session.field<CheckBox[]>(benable, "cb_zero")[0];
            session.wait_until(() => zero.Checked);
            // Card 1 answers Z=5, which checks zero and at (5 = 1 + 4) and clears home and joy;
            // card 2's reply carries no value, so its boxes stay clear.
            Assert.Equal(new[] { true, false, true, false },
                new[] { "cb_zero", "cb_home", "cb_at", "cb_joy" }.Select(n => session.field<CheckBox[]>(benable, n)[0].Checked));
            Assert.False(session.field<CheckBox[]>(benable, "cb_zero")[1].Checked);
        }

        [Fact]
        public void a_button_enable_click_sends_the_cards_mask_and_its_button_saves()
        {
            benable_form benable = s.open<benable_form>("btn_benable");
            session.click(session.field<CheckBox[]>(benable, "cb_joy")[1]);
            session.click(session.field<CheckBox[]>(benable, "cb_home")[1]);
            session.field<Button[]>(benable, "btn_ssz")[1].PerformClick();
            // Skip(5) drops BU X and the four mask queries; on card 2 joy alone sends 8, adding
            // home gives 10, so the bits are zero 1, home 2, at 4, joy 8; the save button sends ss
            // z.
            Assert.Equal(new[] { "2be z=8", "2be z=10", "2ss z" }, s.lines(8).Skip(5));
        }

        [Fact]
        public void manual_input_resets_the_axes_then_assigns_and_moves_inputs()
        {
            man_input_type2 man = s.open<man_input_type2>("btn_man_input");
            ComboBox joy_x = session.find<ComboBox>(man, "cb_joy_x");
            joy_x.SelectedIndex = 0;
            joy_x.SelectedIndex = 1;
            session.find<ComboBox>(man, "cb_left_knob").SelectedIndex = 2;
            // Opening sends one reset line that sets X, Y, Z and L to 0 and ends with a space;
            // moving the joystick input from X to Y clears X and sets Y in one command.
            Assert.Equal(new[] { "BU X", "J X=0 Y=0 Z=0 L=0 ", "J X=2", "J X=0 Y=2", "J Z=23" }, s.lines(5));
        }

        [Fact]
        public void manual_inputs_plus_minus_start_minus_and_follow_the_boxes()
        {
            maninput_form man = s.open<maninput_form>("btn_maninput");
            CheckBox y = man.Controls.OfType<CheckBox>().Single(b => b.Text == "Y");
            session.click(y);
            session.click(y);
            // Opening sends minus for each of the five axes; clicking Y twice sends plus, then
            // minus again.
            Assert.Equal(new[] { "BU X", "J X-", "J Y-", "J Z-", "J L-", "J 0-", "J Y+", "J Y-" }, s.lines(8));
        }

        public void Dispose()
        {
            s.Dispose();
        }
    }
}
