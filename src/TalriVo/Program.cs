/*
 * Registers the message types of the assembly holding CustomMessage, then reads standard input
 * line by line until end of stream, and prints the four fields of each line that parses as a
 * CustomMessage.
 */
using System;
using NmeaParser.Messages;

namespace TalriVo
{
    class Program
    {
        static void Main()
        {
            // This must run before the loop: Parse only knows types registered here.
            NmeaMessage.RegisterAssembly(typeof(CustomMessage).Assembly);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    if (NmeaMessage.Parse(line) is CustomMessage message)
                    {
                        Console.WriteLine($"deviceType={message.deviceType} fwVersion={message.fwVersion} ledIntensity={message.ledIntensity} fuseflashInstalled={message.fuseflashInstalled}");
                    }
                }
                catch (ArgumentException e)
                {
                    // A bad line is reported here, and the loop goes on to the next one.
                    Console.Error.WriteLine(e.Message);
                }
            }
        }
    }
}
