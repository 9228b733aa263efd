using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Galrarix.Melretra.Library;

namespace Tests
{
    /// <summary>
    /// One listener per fixed pipe name for the whole run (a process can hold only one server of a name):
    /// its messages queue up here for the tests to take.
    /// </summary>
    public static class PipeInbox
    {
        static readonly Dictionary<string, BlockingCollection<object>> boxes = new Dictionary<string, BlockingCollection<object>>();

        /// <summary>The queue of pipe <paramref name="name"/>; the first call starts its listener (LocalChannel's unless <paramref name="listen"/> is given).</summary>
        public static BlockingCollection<object> Of(string name, Action<Action<object>> listen = null)
        {
            lock (boxes)
            {
                if (!boxes.TryGetValue(name, out var box))
                {
                    boxes[name] = box = new BlockingCollection<object>();
                    if (listen != null) listen(box.Add);
                    else LocalChannel.Listen(name, box.Add);
                }
                return box;
            }
        }

        public static void Clear(this BlockingCollection<object> box)
        {
            while (box.TryTake(out _)) { }
        }

        /// <summary>
        /// The next message that passes <paramref name="match"/> (others are dropped), or null after the timeout;
        /// the UI thread pumps meanwhile, for the add-in's handlers that marshal to it.
        /// </summary>
        public static object Next(this BlockingCollection<object> box, Func<object, bool> match = null, int ms = 15000)
        {
            object found = null;
            Ui.Pump(() =>
            {
                while (box.TryTake(out var m))
                    if (match == null || match(m)) { found = m; return true; }
                return false;
            }, ms);
            return found;
        }
    }
}
