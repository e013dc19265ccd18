/*
 * Gives each test a real serial path without hardware. The constructor starts socat and a peer
 * thread that records every command line and replies through the replaceable answer function.
 * connect and open drive the main window the way a user would, so commands really cross the pair.
 * lines, wait_until and field let a test read what arrived and inspect private form state. Dispose
 * closes every form and tears the pair down, so each test needs its own session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Tiger_Control_Panel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ControlPanel.Tests
{
    /// <summary>
    /// One socat pty pair: the program opens <c>port</c>; on the other end a peer records each
    /// line that arrives and answers it with <c>answer</c> (null: no answer).
    /// </summary>
    class session : IDisposable
    {
        /// <summary>
        /// Five axes on cards 1 to 4, with card 1 holding X and Y, so tool forms list several
        /// addresses.
        /// </summary>
        public const string listing = "Test build\rMotor Axes: X Y Z L 0\rAxis Types: x x z i w\rAxis Addr: 1 1 2 3 4\r" +
            "Hex Addr: 31 31 32 33 34\rAxis Props:   0   0  64   0   0\r\n";
        /// <summary>
        /// Has no Axis Addr line, so read_axes sets isMS2000 and gives every axis the address "".
        /// </summary>
        public const string single_listing = "Single build\rMotor Axes: X Y Z\rAxis Types: x x z\rAxis Props: 0 0 0\r\n";

        public string port;
        /// <summary>
        /// Tests may swap this before traffic starts. By default only "BU X" gets the listing;
        /// everything else gets ":A\r\n".
        /// </summary>
        public Func<string, string> answer = command => command == "BU X" ? listing : ":A\r\n";
        private List<string> received = new List<string>();
        private Process socat;
        private string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public session()
        {
            Directory.CreateDirectory(dir);
            port = Path.Combine(dir, "app");
            string peer_end = Path.Combine(dir, "peer");
            // Both ends are raw with echo off, so the program and the peer see only each other's
            // bytes.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + peer_end) { UseShellExecute = false });
            // socat creates the links after it starts. If they are still missing after 5 s,
            // wait_until returns anyway and the FileStream below throws.
            wait_until(() => File.Exists(port) && File.Exists(peer_end));
            FileStream rx = new FileStream(peer_end, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileStream tx = new FileStream(peer_end, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(() => peer_loop(rx, tx)) { IsBackground = true }.Start();
        }
        private void peer_loop(FileStream rx, FileStream tx)
        {
            StringBuilder line = new StringBuilder();
            byte[] buf = new byte[256];
            try
            {
                int n;
                while ((n = rx.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        // Only '\r' ends a command. Every other byte, '\n' included, becomes part
                        // of the recorded line.
                        if (buf[i] != '\r') { line.Append((char)buf[i]); continue; }
                        string command = line.ToString();
                        line.Clear();
                        lock (received) received.Add(command);
                        string reply = answer(command);
                        if (reply == null) continue;
                        // ASCII gives one byte per character, so reply.Length matches the byte
                        // count.
                        tx.Write(Encoding.ASCII.GetBytes(reply), 0, reply.Length);
                        tx.Flush();
                    }
                }
            }
            catch (IOException) { } // socat ended
        }
        /// <summary>The lines received so far, after waiting (UI messages pumped) for at least count.</summary>
        public List<string> lines(int count = 0)
        {
            // With count 0 this returns at once. The copy is taken under the lock because the peer
            // thread keeps adding.
            wait_until(() => { lock (received) return received.Count >= count; });
            lock (received) return received.ToList();
        }
        public static void wait_until(Func<bool> done, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                // Pumping messages lets BeginInvoke work that forms queued from the serial thread
                // run on this test thread.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>The main window connected to this pair, as a user starts it.</summary>
        public main_form connect(string port_name = null)
        {
            main_form main = new main_form();
            main.Show();
            // The pty link is not in GetPortNames, so the combo text is set directly. btn_connect
            // reads only Text.
            find<ComboBox>(main, "cb_port").Text = port_name ?? port;
            find<Button>(main, "btn_connect").PerformClick();
            return main;
        }
        /// <summary>Connects, clicks a tool button of the main window and returns the form it opened.</summary>
        public T open<T>(string button) where T : Form
        {
            main_form main = connect();
            find<Button>(main, button).PerformClick();
            // Last picks the most recently opened form of that type.
            return Application.OpenForms.OfType<T>().Last();
        }
        /// <summary>A link of the program's own on this pair, opened as the main window opens it.</summary>
        public myserialv2 link()
        {
            myserialv2 link = new myserialv2();
            link.opencomm(port, 115200);
            return link;
        }

        public static T find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
        public static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
        /// <summary>A user's click: a CheckBox toggles, then Click is raised.</summary>
        public static void click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public void Dispose()
        {
            // OpenForms shrinks as forms are disposed, so a copy is walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            // Kill throws InvalidOperationException when socat has already exited.
            try { socat.Kill(); } catch (InvalidOperationException) { }
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }
}
