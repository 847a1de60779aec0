using System;
using System.Collections.Generic;
using System.Linq;

namespace Retail.Object
{
    /// <summary>
    /// 행 상태
    /// </summary>
    public enum E_RowState
    {
        Editor
    }

    /// <summary>
    /// 기초코드 헤더 (a base code group)
    /// </summary>
    [Serializable]
    public class BASH
    {
        #region - Property -
        public string BASH_CODE { get; set; }
        public List<BASD> m_ListBasD { get; set; } = new List<BASD>();
        #endregion
    }

    /// <summary>
    /// 기초코드 상세 (a base code and its setting fields)
    /// </summary>
    [Serializable]
    public class BASD
    {
        #region - Property -
        public string BASD_CODE { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 보조 언어 이름
        /// </summary>
        public string Name_basd { get; set; }
        public string Field4 { get; set; }
        public string Field6 { get; set; }
        public string Field15 { get; set; }
        public E_RowState RowState { get; set; }
        #endregion
    }

    /// <summary>
    /// 기초코드 정보 (the base codes loaded at login)
    /// </summary>
    public class BasInfo
    {
        #region - Property -
        public List<BASH> m_BASHList { get; set; } = new List<BASH>();
        #endregion

        #region - Method -

        /// <summary>
        /// Finds the detail of the given code across all headers; null when there is none.
        /// </summary>
        public BASD GetBASD(string code)
        {
            return m_BASHList.SelectMany(m => m.m_ListBasD).FirstOrDefault(m => m.BASD_CODE == code);
        }

        #endregion
    }

    /// <summary>
    /// 전역 변수
    /// </summary>
    public static class VarObject
    {
        /// <summary>
        /// 기초코드 정보
        /// </summary>
        public static BasInfo g_BasInfo = new BasInfo();
    }
}
