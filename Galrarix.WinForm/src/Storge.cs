using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Galrarix.WinForm
{
    /// <summary>
    /// 本地存储: 值按用户存在当前系统用户的应用数据目录下的文件里 (user 为空时为公共文件)。
    /// 写入在后台线程进行, IsSaved 表示所有写入都已完成。
    /// </summary>
    public static class Storge
    {
        static readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Galrarix");
        static readonly Dictionary<string, JObject> files = new Dictionary<string, JObject>();
        static int saving = 0;

        /// <summary>
        /// 所有值都已写入文件
        /// </summary>
        public static bool IsSaved => saving == 0;

        public static string GetValue(string key, string user = null)
        {
            lock (files)
            {
                var value = Load(user)[key];
                return value == null || value.Type == JTokenType.Null ? null : value.Type == JTokenType.String ? (string)value : value.ToString(Formatting.None);
            }
        }

        public static T GetValue<T>(string key, string user = null)
        {
            lock (files)
            {
                var value = Load(user)[key];
                return value == null ? default(T) : value.ToObject<T>();
            }
        }

        public static void SetValue(string key, object value, string user = null)
        {
            var path = FilePath(user);
            lock (files)
            {
                Load(user)[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
            }
            Interlocked.Increment(ref saving);
            Task.Run(() =>
            {
                try
                {
                    // 每次写入当时的全部值, 后完成的写入总是最新的
                    lock (files)
                    {
                        Directory.CreateDirectory(folder);
                        File.WriteAllText(path, Load(user).ToString());
                    }
                }
                finally
                {
                    Interlocked.Decrement(ref saving);
                }
            });
        }

        static string FilePath(string user) => Path.Combine(folder, string.IsNullOrEmpty(user) ? "storge.json" : $"storge_{user}.json");

        static JObject Load(string user)
        {
            var path = FilePath(user);
            if (!files.TryGetValue(path, out var values))
            {
                files[path] = values = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
            }
            return values;
        }
    }
}
