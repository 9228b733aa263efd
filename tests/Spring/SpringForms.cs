using System;
using System.Linq;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using SpringDesign;

namespace Tests.Spring
{
    /// <summary>
    /// Drives the spring tool as a person does: the chooser that Spr.Run shows opens a design form,
    /// whose boxes are set and buttons pressed.
    /// </summary>
    static class SpringForms
    {
        public static Form Chooser()
        {
            AllData.iSwApp = new SldWorks();
            var chooser = (Form)Activator.CreateInstance(typeof(Spr).Assembly.GetType("SpringDesign.Spring"), true);
            chooser.Show();
            return chooser;
        }

        /// <summary>The design form the chooser's button opens.</summary>
        public static Form Open(this Form chooser, string button)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            chooser.Press(button);
            return Application.OpenForms.Cast<Form>().Except(before).Single();
        }

        public static Control Get(this Control form, string name) => form.Controls.Find(name, true).Single();

        public static string Value(this Control form, string name) => form.Get(name).Text;

        public static void Set(this Control form, string name, string text) => form.Get(name).Text = text;

        /// <summary>Types a box's value again (its TextChanged recomputes the form).</summary>
        public static void Retype(this Control form, string name)
        {
            var text = form.Value(name);
            form.Set(name, "");
            form.Set(name, text);
        }

        /// <summary>Presses the button with this name or caption (its tab page is brought to the front first).</summary>
        public static void Press(this Control form, string caption)
        {
            var button = All(form).OfType<ButtonBase>().Single(b => b.Name == caption || b.Text == caption);
            for (var c = button.Parent; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            ((IButtonControl)button).PerformClick();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public static ModelDoc2 Doc => AllData.iSwApp.IActiveDoc2;

        public static string[] Features => Doc.FeatureList.Select(f => f.Name).ToArray();
    }
}
