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
        /// that sends and replies are not starved. The forms' pictures are missing art, and Mono loads a
        /// PictureBox.ImageLocation through an asynchronous file web request that can land in the middle of a
        /// later test (or keep the test domain from unloading): such a request fails at once, as the missing
        /// file does.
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
