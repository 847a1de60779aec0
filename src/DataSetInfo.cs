using System.Collections.Generic;
using System.Data;

namespace Retail.Printing
{
    /// <summary>
    /// 데이타셋 관련 정보를 관리하는 타입
    /// </summary>    
    public class DataSetInfo
    {
        #region - Constructor -

        public DataSetInfo()
        {
            try
            {
                // Gives every property a value, so a new instance never has a null list, dataset
                // or name.
                DefaultValue();
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region - Property -
        /// <summary>
        /// 보고서 출력에사용되는 데이타셋 객체
        /// </summary>
        public DataSet DataSetOfReport { get; private set; }

        /// <summary>
        /// 데이타셋 내에 출력할 테이블명 리스트
        /// </summary>
        public List<string> TableNameList { get; set; }

        /// <summary>
        /// 보고서 출력에 사용된 데이타셋명
        /// </summary>
        public string DataSetName { get; set; }
        #endregion

        #region - Method -

        private void DefaultValue()
        {
            try
            {
                // An empty name makes frmReportPrinting build source names such as "_Items".
                this.DataSetName = "";
                // The setter is private, so callers fill this same DataSet rather than replace it.
                this.DataSetOfReport = new DataSet();
                this.TableNameList = new List<string>();
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
