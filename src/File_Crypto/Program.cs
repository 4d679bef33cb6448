/*
 * Takes a file path and a password from the command line, hands both to Encrypt_File.cript, and
 * returns 1 without calling it when the argument count is not two.
 */
using System;

namespace File_Crypto
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: File_Crypto FILE PASSWORD");
                return 1;
            }

            Encrypt_File.cript(args[0], args[1]);
            return 0;
        }
    }
}
