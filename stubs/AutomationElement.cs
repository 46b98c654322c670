// Stand-in for Windows UI Automation (System.Windows.Automation in UIAutomationClient), which Mono
// does not have. A plain replacement: a window handle gives an element, a zero handle is refused,
// and SetFocus cannot reach another program's window here, so it does nothing.
using System;

namespace System.Windows.Automation
{
    public class AutomationElement
    {
        private AutomationElement()
        {
        }

        public static AutomationElement FromHandle(IntPtr hwnd)
        {
            if (hwnd == IntPtr.Zero)
                throw new ArgumentException("No window handle.", nameof(hwnd));
            return new AutomationElement();
        }

        public void SetFocus()
        {
        }
    }
}
