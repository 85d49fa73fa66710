// Stand-in for the add-in's updater (updates/update.exe): the real one downloads and installs a new
// version of the add-in; this one only says that it was started, with its arguments, and exits.
using System;

namespace Updater
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("update.exe: 更新程序已启动 " + string.Join(" ", args));
        }
    }
}
