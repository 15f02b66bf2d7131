using System;
using System.IO;

namespace zalbetor
{
    public class Class_全局类
    {
        // The test host's BaseDirectory lacks the trailing separator that the program's has.
        public static string str_软件运行目录 = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }
}
