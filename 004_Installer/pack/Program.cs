using System;
using System.IO;

namespace sytabex
{
    /// <summary>
    /// 占位客户端：客户端 (006_sytabex) 能构建之前打进安装包的替身，启动时在所在目录写下 started.txt 后退出
    /// </summary>
    static class Program
    {
        static void Main()
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "started.txt"), DateTime.Now.ToString("s"));
        }
    }
}
