/*
 * Checks that Storge values survive a restart: they are written for a GUID-named user, then read
 * back in a new AppDomain, which starts with no static state loaded. Values pass between the
 * domains through SetData and GetData, and the user's JSON file under ApplicationData is deleted
 * afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using Galrarix.WinForm;
using Galrarix.WinForm.Addins;
using Xunit;

namespace Tests.WinForm
{
    public class StorgeTests
    {
        [Fact]
        public void Values_AreKeptAcrossARestart()
        {
            var user = "test" + Guid.NewGuid().ToString("N");
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Galrarix", $"storge_{user}.json");
            Storge.SetValue("win_size", new Size(1536, 918), user);
            Storge.SetValue("win_state", "max", user);
            Storge.SetValue("CutImgLine", 3, user);
            Storge.SetValue("login", "{\"UserID\":42}", user);
            // The other domain can only read what has been written, so the test waits up to 10 s
            // for IsSaved.
            Assert.True(SpinWait.SpinUntil(() => Storge.IsSaved, 10000));
            Assert.Null(StorgeObject.Instance.GetValue("none" + user));

            // a new application domain starts with nothing loaded, as the restarted program does
            var domain = AppDomain.CreateDomain("restart", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(Storge).Assembly.Location) });
            try
            {
                domain.SetData("user", user);
                domain.DoCallBack(ReadBack);
                // The last field is empty because a null from GetValue("none") interpolates as an
                // empty string.
                Assert.Equal("1536, 918|max|3|{\"UserID\":42}|", domain.GetData("read"));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(file);
            }
        }

        /// <summary>
        /// ReadBack is static, so DoCallBack needs no target object to marshal into the other
        /// domain.
        /// </summary>
        static void ReadBack()
        {
            var user = (string)AppDomain.CurrentDomain.GetData("user");
            var size = Storge.GetValue<Size>("win_size", user);
            AppDomain.CurrentDomain.SetData("read", $"{size.Width}, {size.Height}|{Storge.GetValue("win_state", user)}|{Storge.GetValue<int>("CutImgLine", user)}|{Storge.GetValue("login", user)}|{Storge.GetValue("none", user)}");
        }
    }
}
