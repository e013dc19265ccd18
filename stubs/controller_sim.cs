// Stand-in for the motion controller, a device that cannot be had here: a console program on one
// end of a socat pty pair that answers the program's commands as the controller would.
//   "BU X"           the listing of its axes and cards (or, with "single", a single box: X Y Z)
//   "AFADJ X? Y? Z?" "X=<v> Y=<v> Z=<v> :A", each the last value set for that card and command
//   "afadj x=50"     stores the value, ":A"
//   "rdadc z?"       a reading that changes from poll to poll
//   anything else    ":A"
// A command may start with a card address ("2 LED x=20", "1be z?"). Each command and its answer
// are printed. Usage: mono controller_sim.exe PTY [single]
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

class controller_sim
{
    static Dictionary<string, string> settings = new Dictionary<string, string>();
    static int polls = 0;
    static bool single_box;

    static void Main(string[] args)
    {
        single_box = args.Length > 1 && args[1] == "single";
        FileStream rx = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        FileStream tx = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
        StringBuilder line = new StringBuilder();
        byte[] buf = new byte[256];
        int n;
        while ((n = rx.Read(buf, 0, buf.Length)) > 0)
        {
            for (int i = 0; i < n; i++)
            {
                if (buf[i] != '\r')
                {
                    if (buf[i] != '\n') line.Append((char)buf[i]);
                    continue;
                }
                string reply = answer(line.ToString());
                Console.WriteLine("<< " + line + "\n>> " + reply.Replace("\r", "\\r").Replace("\n", "\\n"));
                line.Clear();
                byte[] reply_bytes = Encoding.ASCII.GetBytes(reply);
                tx.Write(reply_bytes, 0, reply_bytes.Length);
                tx.Flush();
            }
        }
    }

    static string answer(string command)
    {
        // card address (digits, then an optional space), command word, arguments
        Match m = Regex.Match(command.Trim(), @"^(\d*) ?(\S+)\s*(.*)$");
        if (!m.Success) return ":A\r\n";
        string card = m.Groups[1].Value;
        string word = m.Groups[2].Value.ToUpper();
        string[] args = m.Groups[3].Value.ToUpper().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (word == "BU" && args.Length == 1 && args[0] == "X") return listing();
        if (word == "RDADC")
        {
            polls++;
            return "Z=" + (100 + polls * 37 % 200) + " :A\r\n";
        }
        string reply = "";
        foreach (string arg in args)
        {
            string key = card + " " + word + " " + arg.Split('=', '?')[0];
            if (arg.EndsWith("?"))
            {
                string value;
                reply += arg.TrimEnd('?') + "=" + (settings.TryGetValue(key, out value) ? value : "0") + " ";
            }
            else if (arg.Contains("="))
            {
                settings[key] = arg.Substring(arg.IndexOf('=') + 1);
            }
        }
        return reply + ":A\r\n";
    }

    static string listing()
    {
        if (single_box)
            return "Stand-in single-box controller\rMotor Axes: X Y Z\rAxis Types: x x z\rAxis Props:   0   0   0\r\n";
        // card 1: X, Y; card 2: Z with one LED (props bit 6); card 3: an LED axis (four LEDs);
        // card 4: filter wheel 0
        return "Stand-in controller\rMotor Axes: X Y Z L 0\rAxis Types: x x z i w\rAxis Addr: 1 1 2 3 4\r" +
            "Hex Addr: 31 31 32 33 34\rAxis Props:   0   0  64   0   0\r\n";
    }
}
