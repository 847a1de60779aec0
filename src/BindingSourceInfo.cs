using System.Windows.Forms;

namespace Retail.Printing
{
    /// <summary>
    /// 보고서에 표시할 정보타입을 관리하는 수단이 BindingSourceInfo 이다.
    /// </summary>    
    public class BindingSourceInfo
    {
        #region - Constructor -
        /// <summary>
        /// Private so every instance is built with both a data name and a binding source.
        /// </summary>
        private BindingSourceInfo()
        {
        }

        /// <summary>
        /// 생성자 1 (데이타명,바인딩소스)
        /// </summary>
        /// <param name="dataname">데이타명</param>
        /// <param name="bindingsource">BindingSource</param>
        public BindingSourceInfo(string dataname, BindingSource bindingsource)
        {
            try
            {
                // This name becomes the ReportDataSource name in frmReportPrinting and must equal
                // a dataset name in the report.
                this.DataName = dataname;
                this.BindingSource = bindingsource;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region - Property -

        /// <summary>
        /// BindingSource
        /// </summary>
        public BindingSource BindingSource { get; set; }
        /// <summary>
        /// 데이타명
        /// </summary>
        public string DataName { get; set; }
        #endregion
    }
}
