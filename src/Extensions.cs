/*
 * Runs an action on a WinForms control, switching to its UI thread when called from elsewhere.
 */
using System;
using System.Windows.Forms;

namespace WpDbBackupRestore
{

    public static class Extensions
    {
        public static void InvokeIfRequired<T>(this T c, Action<T> act) 
            where T : Control
        {
            if (c == null) return;
            // Invoke blocks until the action finishes on the control's thread.
            if (c.InvokeRequired) c.Invoke(new Action(() => act(c)));
            else act(c);
        }
    }
}
