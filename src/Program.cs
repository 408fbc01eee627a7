/*
 * Parses two integer command-line arguments, passes them to SendMsg.sendstring, and prints the
 * result.
 */
using System;

namespace sendmessage
{
    class Program
    {
        static void Main(string[] args)
        {
            SendMsg sendMsg = new SendMsg();
            // Fewer than two arguments throws IndexOutOfRangeException; non-integer text throws
            // FormatException.
            Console.WriteLine(sendMsg.sendstring(int.Parse(args[0]), int.Parse(args[1])));
        }
    }
}
