using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Retail.Component.Base
{
    /// <summary>
    /// 기본 폼: the base of the system's forms, with the on-screen keyboard button and Esc to close.
    /// </summary>
    public class UForm : XtraForm
    {
        #region - Constructor -

        /// <summary>
        /// 생성자
        /// </summary>
        public UForm()
        {
            btnKeyboard = new SimpleButton();
            btnKeyboard.Name = "btnKeyboard";
            this.Controls.Add(btnKeyboard);
        }

        #endregion

        #region - Property -

        /// <summary>
        /// 키보드 버튼
        /// </summary>
        protected SimpleButton btnKeyboard;

        /// <summary>
        /// Esc 키로 닫기
        /// </summary>
        public bool ESCKeyClose { get; set; }

        /// <summary>
        /// 키보드 버튼 위치
        /// </summary>
        public Point KeyboardLocation
        {
            get { return btnKeyboard.Location; }
            set { btnKeyboard.Location = value; }
        }

        #endregion

        #region - Method -

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ESCKeyClose && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
    }
}
