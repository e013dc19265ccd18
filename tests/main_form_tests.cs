/*
 * Checks that main_form, once connected, reads the controller's listing into axis_class and its
 * labels, and enables the tool buttons only while the port is open. Private fields and controls
 * are reached by name through the session helpers. The default listing yields four card addresses
 * and five axes; single_listing yields one box with no card address; a port name that does not
 * exist takes the failure path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tiger_Control_Panel;
using Xunit;

namespace ControlPanel.Tests
{
    public class main_form_tests : IDisposable
    {
        private session s = new session();
        private static readonly string[] tools = { "btn_led", "btn_multicmd", "btn_autofocus", "btn_benable", "btn_man_input", "btn_maninput" };

        /// <summary>
        /// Counts the enabled buttons among the six tool names: 6 after a connect, 0 when
        /// disconnected or never connected.
        /// </summary>
        private static int tools_enabled(main_form main)
        {
            return tools.Count(name => session.find<Button>(main, name).Enabled);
        }

        [Fact]
        public void connect_reads_the_axes_and_cards_and_disconnect_disables_the_tools()
        {
            main_form main = s.connect();
            axis_class axes = session.field<axis_class>(main, "axisdir");
            // Connecting sends BU X once and nothing else.
            Assert.Equal(new[] { "BU X" }, s.lines(1));
            Assert.Equal("Test build", session.find<Label>(main, "label_build").Text);
            Assert.Equal("5 axes", session.find<Label>(main, "label_axes").Text);
            Assert.Equal(new[] { "X", "Y", "Z", "L", "0" }, axes.axis_char_dir.Take(5));
            Assert.Equal(new[] { "x", "x", "z", "i", "w" }, axes.axis_type_dir.Take(5));
            Assert.Equal(new[] { 0, 0, 64, 0, 0 }, axes.axis_prop_dir.Take(5));
            // unique_addr holds each card address once, and null marks the end after the last one.
            Assert.Equal(new[] { "1", "2", "3", "4", null }, axes.unique_addr);
            Assert.False(axes.isMS2000);
            Assert.Equal(6, tools_enabled(main));

            // A second click on the connect button disconnects.
            session.find<Button>(main, "btn_connect").PerformClick();
            Assert.False(session.field<myserialv2>(main, "comport").isopen());
            Assert.Equal(0, tools_enabled(main));
        }

        [Fact]
        public void a_listing_without_card_addresses_is_the_single_box_controller()
        {
            s.answer = command => session.single_listing;
            axis_class axes = session.field<axis_class>(s.connect(), "axisdir");
            Assert.True(axes.isMS2000);
            Assert.Equal(3, axes.total_axes_present);
            // The single box has one empty address in place of card numbers.
            Assert.Equal(new[] { "", null }, axes.unique_addr);
        }

        [Fact]
        public void a_port_that_does_not_open_is_reported_and_the_tools_stay_disabled()
        {
            main_form main = s.connect(s.port + ".missing");
            Assert.StartsWith("Could not open", session.find<Label>(main, "label_status").Text);
            Assert.Equal(0, tools_enabled(main));
        }

        public void Dispose()
        {
            s.Dispose();
        }
    }
}
