// Stand-in for PABCSystem, the system class of the PascalABC.NET runtime, which no registry serves:
// only the members that HelpEngine calls, on the plain console.
using System;

namespace PABCSystem
{
    public class PABCSystem
    {
        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        public static void Write(object obj)
        {
            Console.Write(obj);
        }

        // null once input has ended
        public static string ReadlnString()
        {
            return Console.ReadLine();
        }
    }
}
