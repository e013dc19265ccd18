using System;
using System.Text;
using System.IO.Ports;

namespace Tiger_Control_Panel
{
    /// <summary>
    /// Sends one line and blocks until the DataReceived handler has gathered a reply ending in
    /// "\r\n", or until the wait runs out.
    /// </summary>
    class myserial
    {
        // datamembers
        private SerialPort serial1; // the serial port that we're usings
        // RX parsing
        private bool rxflag; //it lets the code know when we got our response.
        private string RXstring; // the string that we are catching the RX on.
        private int failcounter;
        private int max_allowed_fails;
        // Mono never raises DataReceived, so chat reads the port itself there.
        private static readonly bool on_mono = Type.GetType("Mono.Runtime") != null;
        
        // function definitions
        public myserial()
        {
            serial1 = new SerialPort();
            // Mono does not implement ParityReplace.
            if (!on_mono) serial1.ParityReplace = 0; // we dont allow parity so that we can have 8 bit - we want 7 bit though, but I show 8 bit to the user
            serial1.Encoding = System.Text.Encoding.Default;
            // ReadTimeout also serves as the loop count in chat, with about 1 ms of sleep per
            // pass. The 2000 gives a wait of at least 2 s.
            serial1.ReadTimeout = 2000;
            serial1.WriteBufferSize = 4096;
            serial1.ReadBufferSize = 32000;
            serial1.WriteTimeout = 500;
            serial1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serial1_DataReceived);

            // controls
            failcounter = 0;
            // More than 10 failures in a row closes the port. isopen then returns false, and
            // callers stop sending.
            max_allowed_fails = 10;

      }
        public int get_readtimeout()
        {
            return serial1.ReadTimeout;

        }
        public void set_readtimeout(int newtime)
        {
            serial1.ReadTimeout = newtime;

        }
        public bool opencomm(string portname,int baud) 
        {

            try
            {
                serial1.PortName = portname;
                serial1.BaudRate=baud;
                // WriteLine ends each command with "\r", but a reply is only complete at "\r\n".
                serial1.NewLine = "\r";
                serial1.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool isopen() { return serial1.IsOpen; }
        public void closecomm() 
        {
            if (serial1.IsOpen)
            {
                serial1.Close();
                      
            }
        }
        /// <summary>
        /// Returns " " when the port is closed or the write times out. Otherwise it returns
        /// whatever text arrived, which may be partial or empty after a timeout.
        /// </summary>
        public string chat(string message)
        {
           if (serial1.IsOpen) // Don't do anything if the port is not open!
            {

                // Cleared before the write, so a reply that comes at once is kept.
                rxflag = false;
                RXstring = "";
                    try
                    {
                        serial1.WriteLine(message);
                    }
                    catch (TimeoutException)
                    {
                        serial1.DiscardOutBuffer();
                        failcounter_incr();
                        return " ";
                    }
                // wait until we get the RXflag to confirm.
                int i = 0;
                while (!rxflag && i<serial1.ReadTimeout)
                {
                   
                    i++;// iterator to prevent cpu from locking up
                    if (on_mono && serial1.BytesToRead > 0) serial1_DataReceived(serial1, null);

                    // check for timeout
                    if (i > serial1.ReadTimeout) 
                    {
                        serial1.DiscardInBuffer();
                        failcounter_incr();
                        return RXstring;
                    }
                    
                    System.Threading.Thread.Sleep(1); // delay to prevent cpu from locking up

                }

                // if we recieved the string, then return it.
                if (rxflag)
                {
                    // A success clears the counter, so only consecutive failures count toward
                    // closing the port.
                    failcounter_reset();
                    return RXstring;
                }
                else
                {
                    serial1.DiscardInBuffer(); // discard serial buffer incase strang character was inputted
                    failcounter_incr();
                    return RXstring;
                    
                }
           }//END if serial port is open
           else
               return " ";


        }
        private void failcounter_reset() 
        {
            failcounter = 0;

        }
        private void failcounter_incr() 
        {
            failcounter++;
            if (failcounter > max_allowed_fails)
            {
                // Cleared on close so a reopened port starts counting from zero.
                failcounter = 0;
                try
                {
                    serial1.Close();
                }
                catch
                {

                }
                
            }
            
        }


        // functions for dealing with serial port asyncronous events
        #region serial port events
        private void serial1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived runs on a secondary thread, where an unhandled exception would end the
            // process, so every exception is swallowed.
            try
            {          
                // Appends, because one reply can arrive across several events.
                RXstring = RXstring + serial1.ReadExisting();

                if (RXstring.Contains("\r\n"))
                { rxflag = true; };
            }
            catch (TimeoutException)
            {
                
            }
            catch (System.IO.IOException)
            {
                
            }
            catch { }
            
           
           

        }
        #endregion
    }
}
