/*
 * Tests LocalChannel delivery between a listener and senders in the same process. Each test uses a
 * uniquely named channel so messages from other tests never arrive. Listen registers a callback.
 * SendMessage is used both with a timeout and success callback and as a single attempt that
 * returns whether delivery worked.
 */
using System;
using System.Threading;
using Galrarix.Melretra.Library;
using Xunit;

namespace Tests.Library
{
    public class LocalChannelTests
    {
        [Fact]
        public void SendMessage_ReachesListener_AsTheTaggedJsonString()
        {
            var channel = "test_channel_" + Guid.NewGuid().ToString("N");
            object received = null;
            var got = new ManualResetEventSlim();
            LocalChannel.Listen(channel, arg => { received = arg; got.Set(); });

            var sent = new ManualResetEventSlim();
            LocalChannel.SendMessage(channel, ChannelParamName.SetEnablePDM + "True", 5000, () => sent.Set());

            Assert.True(sent.Wait(10000), "the message was not sent");
            Assert.True(got.Wait(10000), "the listener got no message");
            Assert.Equal("SetEnablePDM:True", received);
        }

        [Fact]
        public void MessagesSentBackToBack_AllReachTheListener_InOrder()
        {
            var channel = "test_channel_" + Guid.NewGuid().ToString("N");
            var received = new System.Collections.Concurrent.BlockingCollection<object>();
            // Adding each message to a blocking collection keeps them in arrival order for the
            // checks below.
            LocalChannel.Listen(channel, received.Add);
            for (int i = 0; i < 20; i++)
                while (!LocalChannel.SendMessage(channel, "m" + i)) Thread.Sleep(10);

            for (int i = 0; i < 20; i++)
            {
                // Waits up to five seconds for each message before reporting it lost.
                Assert.True(received.TryTake(out var m, 5000), "message " + i + " was lost");
                Assert.Equal("m" + i, m);
            }
        }

        [Fact]
        public void SendMessage_SingleAttempt_IsFalseWhenNobodyListens()
        {
            Assert.False(LocalChannel.SendMessage("no_such_channel_" + Guid.NewGuid().ToString("N"), "x"));
        }
    }
}
