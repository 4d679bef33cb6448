// Stands in for the NmeaParser package, which the package registry here does not serve:
// only the members that src/TalriVo calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace NmeaParser.Messages
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NmeaMessageTypeAttribute : Attribute
    {
        public string NmeaType { get; }

        public NmeaMessageTypeAttribute(string nmeaType)
        {
            NmeaType = nmeaType;
        }
    }

    public abstract class NmeaMessage
    {
        static readonly Dictionary<string, Type> messageTypes = new Dictionary<string, Type>();

        /// <summary>
        /// Both arguments are ignored in this stub, whereas the NmeaParser package stores them as
        /// the message's type and parts.
        /// </summary>
        protected NmeaMessage(string messageType, string[] messageParts)
        {
        }

        public static void RegisterAssembly(Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                NmeaMessageTypeAttribute attribute = type.GetCustomAttribute<NmeaMessageTypeAttribute>();
                if (attribute != null)
                    messageTypes[attribute.NmeaType] = type;
            }
        }

        public static NmeaMessage Parse(string message)
        {
            int star = message.LastIndexOf('*');
            if (!message.StartsWith("$") || star < 0)
                throw new ArgumentException("Not an NMEA sentence: " + message);

            int checksum = 0;
            for (int i = 1; i < star; i++)
                checksum ^= message[i];
            if (!byte.TryParse(message.Substring(star + 1), NumberStyles.HexNumber, null, out byte given) || given != checksum)
                throw new ArgumentException("Invalid checksum: " + message);

            string[] parts = message.Substring(1, star - 1).Split(',');
            // An unregistered sentence type gives null here, unlike the NmeaParser package, which
            // returns an UnknownMessage.
            if (!messageTypes.TryGetValue(parts[0], out Type type))
                return null;
            return (NmeaMessage)Activator.CreateInstance(type, parts[0], parts[1..]);
        }
    }
}
