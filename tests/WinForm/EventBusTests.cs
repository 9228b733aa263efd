/*
 * Checks the event bus shared by BaseBrowser windows through their md script objects. An emit
 * reaches each other listening window once, reaches the sender only when asked, and reaches no
 * window after removal or disposal. Ui.Scripts gives the scripts each window was sent.
 */
using System;
using Galrarix.WinForm;
using Xunit;

namespace Tests.WinForm
{
    [Collection("WinForm")]
    public class EventBusTests
    {
        [Fact]
        public void Emit_ReachesTheOtherListeningWindows_NotTheSenderUnlessAsked_NotAfterRemove() => Ui.Run(() =>
        {
            // A unique event name keeps listeners from other tests out of the counts.
            var evt = "evt" + Guid.NewGuid().ToString("N");
            var a = new BaseBrowser("http://local.test/a");
            var b = new BaseBrowser("http://local.test/b");
            var c = new BaseBrowser("http://local.test/c");
            var gone = new BaseBrowser("http://local.test/gone");
            Ui.Js<BaseObject>(a, "md").ListenEvent(evt);
            Ui.Js<BaseObject>(b, "md").ListenEvent(evt);
            // b listens twice but receives one call.
            Ui.Js<BaseObject>(b, "md").ListenEvent(evt);
            Ui.Js<BaseObject>(gone, "md").ListenEvent(evt);
            gone.Dispose();

            var call = evt + "(\"{\\\"x\\\":\\\"it's\\\"}\")";
            Ui.Js<BaseObject>(a, "md").EmitEvent(evt, "{\"x\":\"it's\"}");
            Assert.Equal(new[] { call }, Ui.Scripts(b));
            Assert.Empty(Ui.Scripts(a));
            Assert.Empty(Ui.Scripts(c));

            // as the client sends events from C# (MelretraCommon.FuncJump): no sender window
            Ui.Js<BaseObject>(b, "md").RemoveEvent(evt);
            new BaseObject(null).EmitEvent(evt, "{\"x\":\"it's\"}");
            Ui.Js<BaseObject>(a, "md").EmitEvent(evt, "{\"x\":\"it's\"}", true);
            // a receives one call from the sender-less emit and one from its own emit with true.
            Assert.Equal(new[] { call, call }, Ui.Scripts(a));
            Assert.Single(Ui.Scripts(b));
            foreach (var browser in new[] { a, b, c }) browser.Dispose();
        });
    }
}
