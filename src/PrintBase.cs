using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace Retail.Printing
{
    /// <summary>
    /// 프린트 객체: what frmReportPrinting shows and how its data is bound.
    /// </summary>
    public class PrintBase
    {
        #region - Enum -

        /// <summary>
        /// 데이타 로딩 타입
        /// </summary>
        public enum LoadTypes
        {
            ValueObject,
            XML
        }

        #endregion

        #region - Property -

        /// <summary>
        /// 데이타 로딩 타입
        /// </summary>
        public LoadTypes LoadType { get; set; }

        /// <summary>
        /// 보고서 파일 경로
        /// </summary>
        public string ReportPath { get; set; } = "";

        /// <summary>
        /// 보고서 임베디드리소스명
        /// </summary>
        public string ReportEmbeddedResource { get; set; } = "";

        /// <summary>
        /// XML 로딩시 데이타셋 정보
        /// </summary>
        public DataSetInfo DataSetInfo { get; set; } = new DataSetInfo();

        /// <summary>
        /// ValueObject 로딩시 바인딩 정보
        /// </summary>
        public List<BindingSourceInfo> BindingSourceInfoList { get; set; } = new List<BindingSourceInfo>();

        /// <summary>
        /// 보고서 파라미터
        /// </summary>
        public List<ReportParameter> ReportParameterList { get; set; } = new List<ReportParameter>();

        /// <summary>
        /// 데이타 로딩 완료 여부
        /// </summary>
        public bool IsLoaded { get; set; }

        #endregion
    }
}
