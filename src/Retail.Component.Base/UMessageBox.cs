using System;
using System.Windows.Forms;

namespace Retail.Component.Base
{
    /// <summary>
    /// 메세지 박스
    /// </summary>
    public static class UMessageBox
    {
        #region - Method -

        /// <summary>
        /// Shows the error's message to the user.
        /// </summary>
        public static void NotifyErrorStatus(Exception ex)
        {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
