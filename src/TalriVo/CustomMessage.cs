using NmeaParser.Messages;
using System.Runtime.CompilerServices;

namespace TalriVo
{
    class config
    {
        public string version;
        public int ledIntensity;
    }

    /// <summary>
    /// The NmeaParser library routes sentences of type "CONFI" to this class.
    /// </summary>
    [NmeaMessageType("CONFI")]
    public class CustomMessage : NmeaMessage
    {
        public string deviceType { get; }
        public string fwVersion { get; }
        public string ledIntensity { get; }
        public string fuseflashInstalled { get; }

        /// <summary>
        /// Fields missing from the sentence stay null. Index 3 is never read. An empty parameter
        /// array throws on index 0.
        /// </summary>
        public CustomMessage(string type, string[] parameters) : base(type, parameters)
        {
            deviceType = parameters[0]; //The first index is always device type

            if (parameters.Length > 1) //make sure params has more than one field before referencing index [1] that has version info
            {
                fwVersion = parameters[1];
                if (parameters.Length > 2)
                {
                    ledIntensity = parameters[2];
                }
                if (parameters.Length > 4)
                {
                    fuseflashInstalled = parameters[4];
                }
            }
        }
    }
}
