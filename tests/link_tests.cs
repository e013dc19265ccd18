/*
 * Exercises the serial links against a session whose answer delegate picks the reply for each
 * command, or none when it returns null. myserialv2's tx_out queues commands and hands each reply
 * to the subscriber passed with it, together with that command's keyword. chat sends one line and
 * waits for its answer. The recorder collects what arrives so order and keywords can be checked
 * once enough replies are in. xUnit makes a new instance for every test, so each test gets its own
 * session, released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Tiger_Control_Panel;
using Xunit;

namespace ControlPanel.Tests
{
    public class link_tests : IDisposable
    {
        private session s = new session();

        class recorder : myserialv2.cSubscriber
        {
            public List<string> got = new List<string>();
            public bool throw_first;

            public recorder() : base(true) { }
            public override void OnPackageArrival(object sender, string data, string ref_keyword = null)
            {
                // Stores the trimmed reply, a bar, then the keyword, so "A :A\r\n" with keyword
                // "0" becomes "A :A|0" and a null keyword leaves nothing after the bar; the lock
                // lets wait read while replies are still being added.
                lock (got) got.Add(data.Trim() + "|" + ref_keyword);
                // Throws only after the first reply is stored, so the test can show that the fault
                // did not stop the second delivery.
                if (throw_first && got.Count == 1) throw new InvalidOperationException("subscriber fault");
            }
            public List<string> wait(int count)
            {
                // Returns a snapshot copy once at least count replies are in, so later arrivals do
                // not change what the test compares.
                session.wait_until(() => { lock (got) return got.Count >= count; });
                lock (got) return got.ToList();
            }
        }

        [Fact]
        public void queued_replies_reach_their_subscriber_in_order_with_their_keyword()
        {
            s.answer = command => command.ToUpper() + " :A\r\n";
            myserialv2 link = s.link();
            recorder sub = new recorder();
            link.tx_out("a", sub, "0");
            link.tx_out("b", sub, null);
            link.tx_out("c", sub, "2");
            // Each reply keeps its command's keyword, the null one included, and the port saw the
            // commands in the order they were queued.
            Assert.Equal(new[] { "A :A|0", "B :A|", "C :A|2" }, sub.wait(3));
            Assert.Equal(new[] { "a", "b", "c" }, s.lines(3));
        }

        [Fact]
        public void a_subscriber_that_throws_does_not_stop_later_replies()
        {
            myserialv2 link = s.link();
            recorder sub = new recorder { throw_first = true };
            link.tx_out("first", sub, "0");
            link.tx_out("second", sub, "1");
            Assert.Equal(new[] { ":A|0", ":A|1" }, sub.wait(2));
        }

        [Fact]
        public void buffer_count_is_the_commands_waiting_behind_the_one_in_flight()
        {
            ManualResetEvent release = new ManualResetEvent(false);
            // The answer blocks until release is set, which holds the first command in flight.
            s.answer = command => { release.WaitOne(); return ":A\r\n"; };
            myserialv2 link = s.link();
            recorder sub = new recorder();
            for (int i = 0; i < 4; i++) link.tx_out("cmd" + i, sub, null);
            s.lines(1); // the first is in flight
            // Four queued with one sent and unanswered leaves 3 waiting; once all four replies
            // arrive the count is 0.
            Assert.Equal(3, link.get_buffer_count());
            release.Set();
            sub.wait(4);
            Assert.Equal(0, link.get_buffer_count());
        }

        [Fact]
        public void a_disconnect_while_a_command_waits_for_its_reply_leaves_the_queue_working()
        {
            // "held" never gets a reply, so the queue is still waiting on it when the port closes.
            s.answer = command => command == "held" ? null : ":A\r\n";
            myserialv2 link = s.link();
            recorder sub = new recorder();
            link.tx_out("held", sub, "0");
            s.lines(1);
            link.closecomm();
            Thread.Sleep(50);
            link.opencomm(s.port, 115200);
            link.tx_out("next", sub, "1");
            // The held command's subscriber gets an empty reply with its keyword, then the command
            // sent after reopening is answered normally.
            Assert.Equal(new[] { "|0", ":A|1" }, sub.wait(2));
        }

        [Fact]
        public void chat_returns_the_reply_or_after_the_timeout_what_arrived()
        {
            myserial link = s.link();
            s.answer = command => "X=1.5 :A\r\n";
            Assert.Equal("X=1.5 :A\r\n", link.chat("AF X?"));
            s.answer = command => null;
            link.set_readtimeout(100);
            Stopwatch sw = Stopwatch.StartNew();
            // With no reply, chat returns the empty string only after the 100 ms timeout, and the
            // port stays open.
            Assert.Equal("", link.chat("AF X?"));
            Assert.InRange(sw.ElapsedMilliseconds, 100, 1500);
            Assert.True(link.isopen());
        }

        [Fact]
        public void more_than_ten_failures_in_a_row_close_the_port_and_a_success_starts_the_count_again()
        {
            myserial link = s.link();
            link.set_readtimeout(30);
            bool answering = false;
            s.answer = command => answering ? ":A\r\n" : null;
            for (int i = 0; i < 10; i++) link.chat("fail");
            answering = true;
            Assert.Equal(":A\r\n", link.chat("ok"));
            answering = false;
            for (int i = 0; i < 10; i++) link.chat("fail");
            Assert.True(link.isopen());
            // Ten failures, then a success resets the count, then ten more keep the port open; the
            // eleventh in a row closes it, and chat on the closed port returns a single space.
            link.chat("fail");
            Assert.False(link.isopen());
            Assert.Equal(" ", link.chat("closed"));
        }

        [Fact]
        public void parse_numbers_reads_dot_decimals_in_any_culture_and_reports_none()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Tuple<decimal[], bool> found = new myregex().parse_numbers("X=12.5 Y=-3 :A");
                // Under de-DE the dot is still read as the decimal point, so 12.5 stays 12.5,
                // while -3 comes back as 3 without its sign.
                Assert.Equal(new[] { 12.5m, 3m }, found.Item1);
                Assert.True(found.Item2);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Tuple<decimal[], bool> none = new myregex().parse_numbers(":A");
            // With no number the array holds a single 0 and Item2 is false, so Item2, not the
            // value, tells a real 0 from none.
            Assert.Equal(new[] { 0m }, none.Item1);
            Assert.False(none.Item2);
        }

        public void Dispose()
        {
            s.Dispose();
        }
    }
}
