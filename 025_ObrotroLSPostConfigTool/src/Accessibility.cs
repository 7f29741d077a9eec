using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Obrotro.LSPostConfigTool
{
    /// <summary>
    /// Class for stuff related to accessibility
    /// </summary>
    /// 
    public static class Accessibility
    {
        private const int CHILDID_SELF = 0;
        /// <summary>
        /// With OBJID_WINDOW and CHILDID_SELF the focus event refers to the control's own window,
        /// not to a child element inside it.
        /// </summary>
        private const int OBJID_WINDOW = 0x00000000;
        private const uint SPI_GETSCREENREADER = 0x0046;
        private const uint EVENT_OBJECT_FOCUS = 0x8005; // constant from MSAA http://msdn.microsoft.com/en-us/library/aa771875.aspx 
        /// <summary>
        /// Shared by every control in the process. It pairs each caret made in TrackFocus with one
        /// DestroyCaret call.
        /// </summary>
        private static bool s_haveCaret = false;

        private enum ScreenReaderStatus { UNSET, ON, OFF }
        /// <summary>
        /// Holds the result of the first successful query. It stays UNSET after a failed query, so
        /// the next read asks the system again.
        /// </summary>
        private static ScreenReaderStatus m_screenReaderStatus = ScreenReaderStatus.UNSET;

        [DllImport("user32.dll")]
        private static extern void NotifyWinEvent(uint evt, IntPtr hwnd, int idObject, int idChild);

        [DllImport("user32.dll", EntryPoint = "CreateCaret", SetLastError = true)]
        private static extern bool CreateCaret(IntPtr hwnd, IntPtr hbitmap, int width, int height);

        [DllImport("user32.dll", EntryPoint = "DestroyCaret", SetLastError = true)]
        private static extern bool DestroyCaret();

        [DllImport("user32.dll", EntryPoint = "SetCaretPos", SetLastError = true)]
        private static extern bool SetCaretPos(int x, int y);

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        private static extern int SystemParametersInfo(uint uiAction, uint uiParam, ref Boolean pvParam, uint fWinInt);

        /// <summary>
        /// Notifies that the focus changed
        /// </summary>
        /// <param name="control"></param>
        public static void NotifyFocus(Control control)
        {
            // Reading Handle creates the control's window if it has none yet, so this belongs on
            // the control's UI thread.
            NotifyWinEvent(EVENT_OBJECT_FOCUS, control.Handle, OBJID_WINDOW, CHILDID_SELF);
        }

        /// <summary>
        /// Sets the focus rectangle (consider it the "focus caret")
        /// </summary>
        /// <param name="control"></param>
        /// <param name="rect"></param>
        public static void TrackFocus(Control control, Rectangle rect)
        {
            // Only one focus caret is kept at a time, so the previous one is removed before a
            // caret is made for the new rectangle.
            if (s_haveCaret)
                DestroyCaret();
            // Note: if the rect's width is >0 for a text box, this seems
            // to cause the caret to stop "blinking" in the box when it's focused
            if (CreateCaret(control.Handle, IntPtr.Zero, rect.Width, rect.Height))
                SetCaretPos(rect.Left, rect.Top);
            s_haveCaret = true;                
         }

        /// <summary>
        /// Destroys the focus caret created in TrackFocus()
        /// </summary>
        public static void StopTrackingFocus()
        {
            if (!s_haveCaret)
                return;
            // The flag is cleared before destroying, so a second call returns early instead of
            // destroying again.
            s_haveCaret = false;
            DestroyCaret();
        }

        /// <summary>
        /// Determines if a screen reader program is on
        /// </summary>
        public static bool IsScreenReaderOn
        {
            get
            {
                bool screenReaderIsOn = false;
                // Queried at most once per successful read; later changes to the screen reader
                // setting are not seen by this property.
                if (m_screenReaderStatus == ScreenReaderStatus.UNSET)
                {
                    //Retrieve the screenreader's status
                    int returnValue = SystemParametersInfo(SPI_GETSCREENREADER, 0,
                        ref screenReaderIsOn, 0);

                    if (returnValue == 0)                                                // 0 means failure
                    {
                        int errorCode = Marshal.GetLastWin32Error();
                        // A failed query reads as "no screen reader" and is not cached.
                        return false;
                    }
                    else
                    {
                        if (screenReaderIsOn)
                            m_screenReaderStatus = ScreenReaderStatus.ON;
                        else
                            m_screenReaderStatus = ScreenReaderStatus.OFF;
                    }
                }

                if (m_screenReaderStatus == ScreenReaderStatus.ON)
                    return true;
                else
                    return false;
            }
        }
    }
}
