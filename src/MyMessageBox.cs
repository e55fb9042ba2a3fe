using System;
using System.Windows.Forms;

namespace QuickDisasterRecovery
{
    public static class MyMessageBox
    {
        /// <summary>
        /// Shows the exception's message, and its inner exception's message when there is one.
        /// </summary>
        public static void Show(Exception ex, IWin32Window owner)
        {
            string strMsg = ex.Message;
            if (ex.InnerException != null)
                strMsg += Environment.NewLine + ex.InnerException.Message;

            MessageBox.Show(owner, strMsg, "Quick Disaster Recovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
