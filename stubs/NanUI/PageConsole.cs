// Stand-in for the pages' scripts (part of the NanUI stand-in). With no JS engine nothing makes the calls a
// page would make, so standard input takes them, one a line: "[address part] object.function(arguments)",
// the arguments written as in JSON. The function of that JS object runs on the last loaded window whose
// address contains the part and that has the object, off the window's thread as the browser's JS binding
// runs it (missing arguments are their type's default); its result, or an empty line, is printed.
// "?" prints the loaded windows, one a line: address, shown or hidden, JS objects. Each script a window is
// asked to run (the events and callbacks the client hands its pages) is printed too, one a line: address, script.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;

namespace NetDimension.NanUI
{
    static class PageConsole
    {
        static readonly List<Formium> windows = new List<Formium>();
        static Thread reader;

        internal static void Add(Formium window)
        {
            lock (windows)
            {
                windows.Add(window);
                if (reader == null)
                {
                    reader = new Thread(Read) { IsBackground = true };
                    reader.Start();
                }
            }
            window.Disposed += (s, e) => { lock (windows) windows.Remove(window); };
        }

        static void Read()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (line.Trim() == "") continue;
                try
                {
                    Console.Out.WriteLine(Run(line.Trim()));
                }
                catch (Exception e)
                {
                    Console.Out.WriteLine("错误: " + (e.InnerException ?? e).Message);
                }
                Console.Out.Flush();
            }
        }

        /// <summary>A script a window is asked to run, on standard output: its address, a tab, the script on one line.</summary>
        internal static void Executed(Uri address, string code)
        {
            Console.Out.WriteLine(address + "\t" + code.Replace("\r", "").Replace("\n", " "));
            Console.Out.Flush();
        }

        static string Run(string line)
        {
            Formium[] loaded;
            lock (windows) loaded = windows.Where(w => w.Url != null && !w.IsDisposed).ToArray();
            if (line == "?")
                return string.Join(Environment.NewLine, loaded.Select(w => w.Url + "\t" + (w.Visible ? "shown" : "hidden") + "\t" + string.Join(",", w.GlobalObject.Keys)));
            var call = Regex.Match(line, @"^(?:(\S+)\s+)?([\w$]+)\.([\w$]+)\((.*)\)$");
            if (!call.Success) throw new ArgumentException("写法: [地址的一部分] 对象.函数(参数)");
            string part = call.Groups[1].Value, name = call.Groups[2].Value, function = call.Groups[3].Value;
            var window = loaded.LastOrDefault(w => w.Url.ToString().Contains(part) && w.GlobalObject.ContainsKey(name));
            if (window == null) throw new ArgumentException("没有页面有对象 " + name);
            var target = window.GlobalObject[name];
            var method = target.GetType().GetMethods().FirstOrDefault(m => m.GetCustomAttribute<JSFunctionAttribute>()?.JSName == function);
            if (method == null) throw new ArgumentException(name + " 没有函数 " + function);
            var args = (object[])new JavaScriptSerializer().DeserializeObject("[" + call.Groups[4].Value + "]");
            var values = method.GetParameters().Select((p, i) =>
            {
                var type = Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType;
                if (i < args.Length && args[i] != null) return Convert.ChangeType(args[i], type);
                return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
            }).ToArray();
            return method.Invoke(target, values)?.ToString() ?? "";
        }
    }
}
