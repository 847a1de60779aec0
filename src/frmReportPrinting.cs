/*
 * Shows a report in a maximized ReportViewer, using settings from a PrintBase passed to the
 * constructor. The constructor stores the PrintBase and the window title. CanPrint lets a caller
 * check in advance that a report source is set, that XML loading has tables, and that the
 * PrintBase is loaded. OnLoad then registers data sources according to LoadType, points the viewer
 * at the report file or embedded resource, applies parameters and renders in print layout.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Retail.Component.Base;
using Microsoft.Reporting.WinForms;
using Retail.Object;
using Retail.Util;

namespace Retail.Printing
{
    /// <summary>
    /// 프린팅 폼
    /// </summary>    
    public partial class frmReportPrinting : UForm
    {
        #region - Constructor -

        /// <summary>
        /// 생성자
        /// </summary>
        private frmReportPrinting()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 생성자 1 (프린트 객체, 보고서 제목)
        /// </summary>
        /// <param name="printing">PrintBase</param>        
        /// <param name="title">자식 폼 타이틀</param>
        public frmReportPrinting(PrintBase printing, string title)
            : this()
        {
            // The chained private constructor has already run InitializeComponent, so
            // reportViewer1 exists here. printing must not be null, since CanPrint and OnLoad use
            // PrintBase without checking it.
            try
            {
                // 환경맴버 초기화
                PrintBase = printing;
                this.Text = title;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region - Property -

        /// <summary>
        /// 프린트 객체
        /// </summary>
        private PrintBase PrintBase { get; set; }

        /// <summary>
        /// 인쇄 가능한지
        /// </summary>
        public bool CanPrint
        {
            // Both report sources are compared with the empty string, so either one being
            // non-empty passes the first check.
            get
            {
                // 보고서 경로, 임베디드리소스명 확인 (둘중 하나는 입력해줘야 한다.)
                if (PrintBase.ReportPath.Equals("") && PrintBase.ReportEmbeddedResource.Equals(""))
                    return false;

                // 인쇄타입 확인                
                // - XML일 경우                
                if (PrintBase.LoadType == PrintBase.LoadTypes.XML)
                    // 테이블 리스트 확인
                    if (PrintBase.DataSetInfo.TableNameList.Count < 1)
                        return false;

                // 로딩 상태 확인
                if (!PrintBase.IsLoaded)
                    return false;

                return true;
            }
        }

        #endregion

        #region - Method -

        #region [OnLoad]
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                // 바인딩
                switch (PrintBase.LoadType)
                {
                    case Printing.PrintBase.LoadTypes.ValueObject:
                        // - Binding 구성 (LocalReport,DataSet)
                        PrintBase.BindingSourceInfoList.ForEach(P =>
                        {
                            // Each DataName must match a dataset name declared in the report
                            // definition for the viewer to bind its BindingSource.
                            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(P.DataName, P.BindingSource));
                        });
                        break;

                    case Printing.PrintBase.LoadTypes.XML:
                        PrintBase.DataSetInfo.TableNameList.ForEach(P =>
                        {
                            // Data source names join the dataset name and the table name with an
                            // underscore. For example, DataSetName "Sales" and table "Items" give
                            // "Sales_Items". The BindingSource uses the table name as its data
                            // member.
                            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(string.Format("{0}_{1}", PrintBase.DataSetInfo.DataSetName, P), new BindingSource(PrintBase.DataSetInfo.DataSetOfReport, P)));
                        });
                        break;
                }

                // 보고서 세팅
                this.reportViewer1.LocalReport.ReportPath = PrintBase.ReportPath;
                // ReportPath is assigned even when it is empty. The embedded resource is used only
                // in that case, so a non-empty path takes precedence.
                if (PrintBase.ReportPath.Equals(""))
                    this.reportViewer1.LocalReport.ReportEmbeddedResource = PrintBase.ReportEmbeddedResource;

                // 필요한 파라미터가 있을때 셋팅하는 부분
                this.reportViewer1.LocalReport.SetParameters(PrintBase.ReportParameterList);

                // 실행
                this.reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // Any failure while binding or rendering is shown to the user and not rethrown, so
                // the form still opens.
                UMessageBox.NotifyErrorStatus(ex);
            }
        }
        #endregion

        #endregion
    }
}
