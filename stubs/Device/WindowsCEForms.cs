// Stand-in for Microsoft.WindowsCE.Forms, the .NET Compact Framework's device extras (soft input
// panel, input modes, window messages, hibernation). This host has no soft keyboard: these types keep
// their state and do nothing else, but for MessageWindow.SendMessage, which hands a message to a control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    /// <summary>The soft input panel (SIP). Enabled is kept; setting it to a new value raises EnabledChanged.</summary>
    public class InputPanel
    {
        private bool m_Enabled;

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                EventHandler handler = EnabledChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        /// <summary>No soft keyboard on this host: it takes no room.</summary>
        public Rectangle Bounds
        {
            get { return Rectangle.Empty; }
        }
    }

    public enum InputMode
    {
        Numeric,
        Text,
    }

    public static class InputModeEditor
    {
        /// <summary>No input method editor on this host: does nothing.</summary>
        public static void SetInputMode(Control control, InputMode mode)
        {
        }
    }

    /// <summary>A window message.</summary>
    public struct Message
    {
        public IntPtr HWnd { get; set; }
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
        public IntPtr LParam { get; set; }
        public IntPtr Result { get; set; }
    }

    public class MessageWindow
    {
        /// <summary>
        /// Delivers the message to the WinForms control whose window m.HWnd names and hands back its
        /// result. A handle that names no control here (a broadcast, a window of the device's shell)
        /// gets nothing and Result is 0.
        /// </summary>
        public static void SendMessage(ref Message m)
        {
            Control target = Control.FromHandle(m.HWnd);
            System.Windows.Forms.Message msg = System.Windows.Forms.Message.Create(m.HWnd, m.Msg, m.WParam, m.LParam);
            if (target != null)
            {
                target.WindowTarget.OnMessage(ref msg);
            }
            m.Result = msg.Result;
        }
    }

    public static class MobileDevice
    {
        /// <summary>Raised by the device when memory runs low; this host never raises it.</summary>
#pragma warning disable 67
        public static event EventHandler Hibernate;
#pragma warning restore 67
    }
}
