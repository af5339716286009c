using System;
using System.IO;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // The device stand-ins as TTSystem reaches them.
    public class DeviceTests
    {
        [Fact]
        public void StaticConstructorReadsTheKeyboardValueAndFindsThePhone()
        {
            // TestHome seeds the registry value before TTSystem's static constructor reads it; a
            // failing step there would show a message box instead of finishing.
            TestHome.Fresh();
            Assert.NotNull(TTSystem.ResourceManager);
            Assert.True(TTSystem.HasKeyBoard);
            Assert.True(TTSystem.HasPhone);
        }

        [Fact]
        public void TalkAndSendMailHandTheNumberAndAddressToTheStandIns()
        {
            TestHome.Fresh();
            TextWriter saved = Console.Error;
            StringWriter printed = new StringWriter();
            Console.SetError(printed);
            try
            {
                TTSystem.Talk("+46 70 123 45 67");
                TTSystem.SendMail("Ann Smith", "ann@example.com");
            }
            finally
            {
                Console.SetError(saved);
            }
            Assert.Equal("Dial +46 70 123 45 67" + Environment.NewLine
                + "E-mail to Ann Smith <ann@example.com>" + Environment.NewLine, printed.ToString());
        }
    }
}
