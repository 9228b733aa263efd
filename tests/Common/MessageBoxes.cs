using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    static class TestRun
    {
        /// <summary>
        /// Each pipe listener the tests start holds a pool thread for good: enough threads from the start
        /// that sends and replies are not starved. Mono loads a PictureBox.ImageLocation through an
        /// asynchronous file web request that can land in the middle of a later test (or keep the test domain
        /// from unloading): such a request fails at once, and the tests check the pictures with Pictures.Ship.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            System.Threading.ThreadPool.SetMinThreads(32, 32);
            System.Net.WebRequest.RegisterPrefix("file://", new NoFile());
        }

        class NoFile : System.Net.IWebRequestCreate
        {
            public System.Net.WebRequest Create(Uri uri) => throw new System.Net.WebException(uri.LocalPath);
        }
    }

    public static class Pictures
    {
        /// <summary>Every picture box of the form that names a picture names one that ships and loads (a blank placeholder).</summary>
        public static void Ship(Control form)
        {
            foreach (var box in All(form).OfType<PictureBox>().Where(b => !string.IsNullOrEmpty(b.ImageLocation)))
                using (System.Drawing.Image.FromFile(box.ImageLocation.Replace('\\', '/'))) { }
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }

    /// <summary>
    /// Runs an action on the test's thread and closes every message box it shows (Mono's MessageBoxForm),
    /// returning their texts in order.
    /// </summary>
    public static class MessageBoxes
    {
        static readonly Type boxType = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        static readonly FieldInfo textField = boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static List<string> Capture(Action action)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == boxType).ToArray())
                    {
                        texts.Add((string)textField.GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
