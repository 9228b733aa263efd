/*
 * Tests Channel messaging through an inbox tied to the client channel, together with two model
 * behaviors: MaterialModel's conversion from a plain string and ConfigModel's fallback when saved
 * window geometry is out of range.
 */
using System;
using System.Threading;
using Galrarix.Plugin.SwPropWrite.Core;
using Galrarix.Plugin.SwPropWrite.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.PropWrite
{
    public class ChannelTests
    {
        [Fact]
        public void SendMessage_ReachesListenCallback_AsTheSentJsonObject()
        {
            var inbox = PipeInbox.Of(Channel.ClientChannelName, add => Channel.Listen(arg => add(arg)));
            // Cleared before sending, so the Next call below reads this test's message.
            inbox.Clear();

            var sent = new { MsgType = 1, State = true, Data = "写入属性成功" };
            // The message targets the client channel the listener uses, so it is delivered within
            // this process.
            Channel.SendMessage(sent, 5000, isTrans: false, serverChannelName: Channel.ClientChannelName);

            // The listener receives parsed JSON as a JObject, not the anonymous object that was
            // sent.
            var obj = Assert.IsType<JObject>(inbox.Next());
            Assert.Equal(1, (int)obj["MsgType"]);
            Assert.True((bool)obj["State"]);
            Assert.Equal("写入属性成功", (string)obj["Data"]);
        }

        [Fact]
        public void SendMessage_CallsFailedWhenNobodyListens()
        {
            var failed = new ManualResetEventSlim();
            // The 300 ms timeout runs out with no listener, and that should trigger the failed
            // callback.
            Channel.SendMessage(new { A = 1 }, 300, failed: () => failed.Set(), serverChannelName: "no_such_channel_" + Guid.NewGuid().ToString("N"));
            Assert.True(failed.Wait(10000));
        }

        [Fact]
        public void MaterialModel_FromString_IsAVersionedMaterialLeaf()
        {
            MaterialModel m = "Q235";
            Assert.Equal("Q235", m.Name);
            Assert.Equal(1, m.Version);
            Assert.Equal(NodeType.Material, m.NodeType);
            Assert.Empty(m.Childs);
        }

        [Fact]
        public void ConfigModel_WindowOffScreen_FallsBackToDefaultSizeCentred()
        {
            var area = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // The width is wider than the working area and the height is negative. All four values
            // are expected to reset to 360 by 630, centred, even though Left alone fits. For a
            // 1920 by 1040 area, Left becomes 780 and Top becomes 205.
            var c = new ConfigModel { FormWidth = area.Width + 1, FormHeigth = -5, Left = 50, Top = area.Height };
            Assert.Equal(360, c.FormWidth);
            Assert.Equal(630, c.FormHeigth);
            Assert.Equal((area.Width - 360) / 2, c.Left);
            Assert.Equal((area.Height - 630) / 2, c.Top);

            // Values that fit on the screen are kept as they were given.
            var kept = new ConfigModel { FormWidth = 300, FormHeigth = 400, Left = 120, Top = 110 };
            Assert.Equal(new[] { 300, 400, 120, 110 }, new[] { kept.FormWidth, kept.FormHeigth, kept.Left, kept.Top });
        }
    }
}
