/*
 * Parses a full CONFI sentence and a sentence holding only the device type, and checks that fields
 * missing from the short one come back null.
 */
using NmeaParser.Messages;
using TalriVo;
using Xunit;

public class CustomMessageTests
{
    [Fact]
    public void ParseReadsTheFieldsThatTheSentenceHolds()
    {
        NmeaMessage.RegisterAssembly(typeof(CustomMessage).Assembly);

        // The fourth value, x, is not read: fuseflashInstalled takes the fifth.
        CustomMessage full = Assert.IsType<CustomMessage>(NmeaMessage.Parse("$CONFI,LAMP,1.2.0,80,x,1*03"));
        Assert.Equal(("LAMP", "1.2.0", "80", "1"), (full.deviceType, full.fwVersion, full.ledIntensity, full.fuseflashInstalled));

        CustomMessage shortOne = Assert.IsType<CustomMessage>(NmeaMessage.Parse("$CONFI,LAMP*71"));
        Assert.Equal(("LAMP", null, null, null), (shortOne.deviceType, shortOne.fwVersion, shortOne.ledIntensity, shortOne.fuseflashInstalled));
    }
}
