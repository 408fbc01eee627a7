/*
 * Finds a top-level window by its class name and title, then sends it a registered custom message
 * and waits until it is handled. Returns an empty string when the window is found, or a fixed text
 * otherwise.
 */
using System;

namespace sendmessage
{
    class SendMsg
    {
        [System.Runtime.InteropServices.DllImport(
     "user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern UInt32
        RegisterWindowMessage(String lpString);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern int SendMessage(IntPtr hwnd, uint wMsg, int wParam, int lParam);

        /// <summary>
        /// Registering this string gives the same message number in every process that registers
        /// it, so the tool can recognise the message. This runs once per instance.
        /// </summary>
        private UInt32 WM_NOTIFY_PROGRAM_MESSAGE = RegisterWindowMessage("{4695579F-999A-41d4-9FAF-EFFCE93EBF15}");

        private IntPtr hwndOtaTool;
        private IntPtr hwndThree;
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        private string backstring;

        /// <summary>
        /// yourMsg and pos pass unchanged as wParam and lParam. The window is looked up again on
        /// every call.
        /// </summary>
        public string sendstring(int yourMsg, int pos)
        {
            hwndOtaTool = FindWindow("Cusb_ota_toolDlg", "CD26 SE FW OTA Tool");
            if (hwndOtaTool != IntPtr.Zero)
            {
                // This call blocks until the target window's procedure returns. Its result is
                // ignored.
                SendMessage(hwndOtaTool, WM_NOTIFY_PROGRAM_MESSAGE, yourMsg, pos);
                backstring = "";
            }
            else
            {
                backstring = "NO Window！";
            }
            return backstring;
        }
    }
}
