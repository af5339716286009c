// Stand-in for Microsoft.WindowsMobile.PocketOutlook, the device's messaging program (SMS and
// e-mail). This host has none: DisplayComposeForm prints what it was asked to compose to standard
// error ("SMS to <number>: <text>", "E-mail to <recipients>").
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class Recipient
    {
        internal readonly string Name;
        internal readonly string Address;

        public Recipient(string name, string address)
        {
            Name = name ?? string.Empty;
            Address = address ?? string.Empty;
        }

        public override string ToString()
        {
            return Name.Length == 0 ? Address : Name + " <" + Address + ">";
        }
    }

    public class RecipientCollection : List<Recipient>
    {
    }

    public class SmsMessage
    {
        internal readonly string Number;
        internal readonly string Text;

        public SmsMessage(string recipientNumber, string body)
        {
            Number = recipientNumber ?? string.Empty;
            Text = body ?? string.Empty;
        }
    }

    /// <summary>
    /// Only the To list is kept here; the Pocket Outlook EmailMessage also carries subject, body
    /// text, copy recipients and attachments.
    /// </summary>
    public class EmailMessage
    {
        private readonly RecipientCollection m_To = new RecipientCollection();

        public RecipientCollection To
        {
            get { return m_To; }
        }
    }

    public class SmsException : Exception
    {
        public SmsException(string message) : base(message) { }
    }

    public static class MessagingApplication
    {
        public static void DisplayComposeForm(SmsMessage message)
        {
            Console.Error.WriteLine("SMS to " + message.Number + ": " + message.Text);
        }

        public static void DisplayComposeForm(EmailMessage message)
        {
            Console.Error.WriteLine("E-mail to " + string.Join(", ", message.To.ConvertAll(r => r.ToString())));
        }
    }
}
