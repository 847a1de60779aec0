using System;

namespace Retail.Object
{
    /// <summary>
    /// 로그인 시스템 설정, set by the caller at login.
    /// </summary>
    public class LoginSystem
    {
        #region - Singleton -

        /// <summary>
        /// The shared instance.
        /// </summary>
        public static LoginSystem Instance { get; } = new LoginSystem();

        private LoginSystem()
        {
        }

        #endregion

        #region - Property -

        /// <summary>
        /// 금액 소수점 자리수
        /// </summary>
        public int AmountPointCount { get; set; }

        /// <summary>
        /// 금액 반올림 규칙
        /// </summary>
        public MidpointRounding RountType1 { get; set; }

        #endregion
    }

    /// <summary>
    /// 로그인 언어, set by the caller at login.
    /// </summary>
    public class LoginLanguage
    {
        #region - Singleton -

        /// <summary>
        /// The shared instance.
        /// </summary>
        public static LoginLanguage Instance { get; } = new LoginLanguage();

        private LoginLanguage()
        {
        }

        #endregion

        #region - Property -

        /// <summary>
        /// True when the login language is the second language.
        /// </summary>
        public bool IsSecondLanguage { get; set; }

        #endregion

        #region - Method -

        /// <summary>
        /// Picks the name for the current login language.
        /// </summary>
        public string GetValue(string name, string secondName)
        {
            return IsSecondLanguage ? secondName : name;
        }

        #endregion
    }
}
