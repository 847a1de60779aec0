/*
 * Fills the shared login singletons and the global basic-info list with fixed values, so report
 * code that reads them during a test sees a known state. Because this state is static and shared,
 * the assembly runs its tests one at a time.
 */
using System;
using System.Collections.Generic;
using Retail.Object;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Retail.Printing.Tests
{
    /// <summary>Sets the login-time settings as a login would.</summary>
    internal static class Login
    {
        /// <summary>
        /// The field15 value goes only into the A0219 entry's Field15. Every shown caller keeps the
        /// default "0".
        /// </summary>
        public static void As(string field15 = "0")
        {
            LoginSystem.Instance.AmountPointCount = 2;
            LoginSystem.Instance.RountType1 = MidpointRounding.AwayFromZero;
            LoginLanguage.Instance.IsSecondLanguage = false;
            // A new list is assigned on each call, so any earlier entries are replaced rather than
            // appended to.
            VarObject.g_BasInfo.m_BASHList = new List<BASH>
            {
                new BASH { BASH_CODE = "ca", m_ListBasD = { new BASD { BASD_CODE = "CA01", Field4 = "0", Field6 = "USD" }, new BASD { BASD_CODE = "CA02", Field4 = "1", Field6 = "BHD" } } },
                new BASH { BASH_CODE = "A02", m_ListBasD = { new BASD { BASD_CODE = "A0219", Field15 = field15 }, new BASD { BASD_CODE = "P01", Name = "Cash", Name_basd = "Naqd" } } }
            };
        }
    }
}
