using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Tiger_Control_Panel
{
    /// <summary>
    /// The same serial link as myserial, with a queue: tx_out returns at once, and one background
    /// thread sends the queued commands in order with chat and hands each reply to its subscriber.
    /// </summary>
    class myserialv2 : myserial
    {
        /// <summary>
        /// Replies reach OnPackageArrival on the sending thread, not the UI thread.
        /// </summary>
        public abstract class cSubscriber
        {
            // whether this subscriber takes its replies
            public readonly bool takes_replies;

            public cSubscriber(bool takes_replies)
            {
                this.takes_replies = takes_replies;
            }
            public abstract void OnPackageArrival(object sender, string data, string ref_keyword = null);
        }

        private BlockingCollection<Tuple<string, cSubscriber, string>> tx_queue = new BlockingCollection<Tuple<string, cSubscriber, string>>();

        public myserialv2()
        {
            Thread tx_thread = new Thread(tx_loop);
            tx_thread.IsBackground = true; // ends with the program
            tx_thread.Start();
        }
        public void tx_out(string command, cSubscriber subscriber, string ref_keyword)
        {
            tx_queue.Add(Tuple.Create(command, subscriber, ref_keyword));
        }
        /// <summary>
        /// The number of commands still waiting to be sent.
        /// </summary>
        public int get_buffer_count()
        {
            return tx_queue.Count;
        }
        private void tx_loop()
        {
            foreach (Tuple<string, cSubscriber, string> item in tx_queue.GetConsumingEnumerable())
            {
                string reply;
                // Disconnect can close the port while chat waits; the queue then goes on as for a
                // closed port.
                try
                {
                    reply = chat(item.Item1);
                }
                catch (InvalidOperationException)
                {
                    reply = " ";
                }
                if (item.Item2 != null && item.Item2.takes_replies)
                {
                    // a subscriber that throws must not stop the queue
                    try
                    {
                        item.Item2.OnPackageArrival(this, reply, item.Item3);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
