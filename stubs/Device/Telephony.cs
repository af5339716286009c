// Stand-in for Microsoft.WindowsMobile.Telephony, the device's phone. This host has no phone: Talk
// prints the number it was asked to dial to standard error ("Dial <number>") and succeeds, so the
// program believes a phone exists. An empty number (TTSystem.FindPhone's probe) prints nothing.
using System;

namespace Microsoft.WindowsMobile.Telephony
{
    public class Phone
    {
        public void Talk(string phoneNumber)
        {
            string number = (phoneNumber ?? string.Empty).TrimEnd('\0');
            if (number.Length > 0)
            {
                Console.Error.WriteLine("Dial " + number);
            }
        }
    }
}
