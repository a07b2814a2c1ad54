/*
 * Holds process-wide static filter and user settings, and on first use of the type loads initial
 * info through clsInitialInfo unless the host process is named EXCEL.
 */
namespace RENBEMEX.Zeus.ExtraClasses
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

   public static class clsFilter
    {
        public static double intConversionRate = 1;
        public static double MaxDivisor = 10000;
        public static string strExchangesToAllow;
        public static List<string> TradingAllowedExchange { get; set; }
        public static long intUserID;
        public static string strAccessibleUserID;
        static clsFilter()
        {
            if (Process.GetCurrentProcess().ProcessName.ToUpper() != "EXCEL")
                clsInitialInfo.FillInitialInfo();
        }

    }
}
