// Stand-in for CallUpHttp.exe, the updater that Headlines starts from its アップデート button.
// The real updater is another program; this one only shows the arguments it was given and exits.
using System;

namespace CallUpHttp
{
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("CallUpHttp " + String.Join(" ", args));
        }
    }
}
