/*
 * Turns rows of a DataTable into delimited text messages and queues them. Rows are grouped by
 * their MsgId column. Within each group, ServerName values form the column list and FieldValue
 * values form the data, joined with separators that the static constructor reads from appSettings.
 * Each group becomes one message, which GetFormatedMsg or GetFormatedMsgForMultipleRows wraps in
 * column and data markers and then in nested node markers.
 */
namespace RENBEMEX.Zeus.ExtraClasses
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Xml.Linq;




    public static class clsMessage
    {
        static string strNodeStart;
        static string strNodeEnd;
        static string strColStart;
        static string strColEnd;
        static string strColSep;
        static string strDataStart;
        static string strDataEnd;
        static string strDataSep;
        static string strNodeRepeat, strDataRepeat, strColRepeat;
        static XElement xele;

        /// <summary>
        /// This static constructor initializes the constant variable for message creation.
        /// </summary>
        static clsMessage()
        {
            xele = XElement.Load(clsFilePath.GetZestFolderPath("//XML//ProjectSettings.xml"));
            strNodeStart = ConfigurationManager.AppSettings.Get("NodeStart");
            strNodeEnd = ConfigurationManager.AppSettings.Get("NodeEnd");
            strColStart = ConfigurationManager.AppSettings.Get("CStart");
            strColEnd = ConfigurationManager.AppSettings.Get("CEnd");
            strColSep = ConfigurationManager.AppSettings.Get("CSep");
            strDataStart = ConfigurationManager.AppSettings.Get("DStart");
            strDataEnd = ConfigurationManager.AppSettings.Get("DEnd");
            strDataSep = ConfigurationManager.AppSettings.Get("DSep");
            strNodeRepeat = ConfigurationManager.AppSettings.Get("NodeRepeat");
            strColRepeat = ConfigurationManager.AppSettings.Get("ColRepeat");
            strDataRepeat = ConfigurationManager.AppSettings.Get("DataRepeat");
        }

        /// <summary>
        /// Treats each group as a single record. For example, rows (M1, A, 1) and (M1, B, 2) give
        /// the columns A, CSep, B plus "|zsender|zmsgid|T", and the data 1, DSep, 2 plus "|", the
        /// login UserCode and "|111|M1". These trailing pieces always use '|', not the configured
        /// separators.
        /// </summary>
        public static Queue<string> GetQMsgString(DataTable dtUpdateVal)
        {
            Queue<string> msgQueue = new Queue<string>();
            if (dtUpdateVal.Rows.Count == 0) return msgQueue;

            // Groups keep the order in which their MsgId first appears, and rows within a group
            // keep table order, so the queue follows the table.
            var dtgGroups =
                from r in dtUpdateVal.AsEnumerable()
                group r by r.Field<string>("MsgId") into dtg
                select dtg;


            foreach (var dtg in dtgGroups)
            {
                string strColumns = string.Empty;
                string strDataRow = string.Empty;

                foreach (DataRow dr in dtg)
                {
                    if (strColumns == string.Empty) strColumns = Convert.ToString(dr["ServerName"]);
                    else strColumns += strColSep + Convert.ToString(dr["ServerName"]);

                    if (strDataRow == string.Empty)
                    {
                        strDataRow = Convert.ToString(dr["FieldValue"]);
                        // A blank first value becomes a space so that strDataRow is no longer
                        // empty; otherwise the next row's check would replace it instead of
                        // appending, and a position would be lost.
                        if (strDataRow.Trim() == string.Empty) strDataRow = " ";
                    }
                    else strDataRow += strDataSep + Convert.ToString(dr["FieldValue"]);
                }

                string strUserCode = xele.Element("Login").Attribute("UserCode").Value;

                strColumns += "|zsender|zmsgid|T";
                strDataRow = strDataRow + "|" + strUserCode + "|111|" + dtg.Key;
                string strMsg = GetFormatedMsg(strColumns, strDataRow);
                msgQueue.Enqueue(strMsg);
            }
            return msgQueue;
        }

        /// <summary>
        /// Splits each group into several records. Distinct ServerNames build the column list and
        /// set count, and once a name has repeated, a record is closed each time it holds count
        /// values. Trace for A=1, B=2, A=3, B=4: the columns are A and B, and the records are "1
        /// DSep 2" and "3 DSep 4".
        /// </summary>
        public static Queue<string> GetQMsgStringForMultipleRows(DataTable dtUpdateVal)
        {
            Queue<string> msgQueue = new Queue<string>();
            if (dtUpdateVal.Rows.Count == 0) return msgQueue;

            

            var dtgGroups =
                from r in dtUpdateVal.AsEnumerable()
                group r by r.Field<string>("MsgId") into dtg
                select dtg;


            foreach (var dtg in dtgGroups)
            {
                string strColumns = string.Empty;
                string strDataRow = string.Empty;
                ArrayList arrDts = new ArrayList();
                int intRecCount = 0;
                int count = 0;
                bool isRowRepeated = false;

                foreach (DataRow dr in dtg)
                {

                    if (strColumns == string.Empty)
                    {
                        strColumns = Convert.ToString(dr["ServerName"]);
                        count++;
                    }
                    else if (!strColumns.Split(new[] { strColSep }, StringSplitOptions.None).Contains(Convert.ToString(dr["ServerName"])))
                    {
                        strColumns = strColumns + strColSep + Convert.ToString(dr["ServerName"]);
                        count++;
                    }
                    else
                    {
                        // isRowRepeated is never reset within a group, so values are cut by count
                        // alone. They line up with the columns only when every record lists the
                        // same names in the order of the first record.
                        isRowRepeated = true;
                    }

                    if (intRecCount == count && isRowRepeated)
                    {
                        arrDts.Add(strDataRow);
                        strDataRow = string.Empty;
                        intRecCount = 0;
                    }

                    if (intRecCount == 0)
                    {
                        strDataRow = Convert.ToString(dr["FieldValue"]);
                        intRecCount++;
                    }
                    else
                    {
                        strDataRow = strDataRow + strDataSep + Convert.ToString(dr["FieldValue"]);
                        intRecCount++;
                    }
                }
                // Flushes the last, possibly partial, record, because the loop closes a record
                // only when a further row arrives.
                if (intRecCount != 0)
                {
                    arrDts.Add(strDataRow);
                    strDataRow = string.Empty;
                    intRecCount = 0;
                }


                for (int i = 0; i < arrDts.Count; i++)
                {
                    // Unlike GetQMsgString, this method takes the sender from
                    // clsInitialInfo.UserID rather than from the UserCode in ProjectSettings.xml.
                    arrDts[i] = arrDts[i] + "|" + clsInitialInfo.UserID + "|111|" + dtg.Key;
                }

                strColumns += "|zsender|zmsgid|T";
                string strMsg = GetFormatedMsgForMultipleRows(strColumns, arrDts);
                msgQueue.Enqueue(strMsg);

            }
            return msgQueue;
        }


        public static string GetFormatedMsgForMultipleRows(string strColumns, ArrayList strArrData)
        {
            string strMsg = strColStart + strColumns + strColEnd;

            for (int i = 0; i < strArrData.Count; i++)
            {
                strMsg = strMsg + strDataStart + strArrData[i] + strDataEnd;
            }

            // Node markers nest: with NodeStart "a|b" and NodeEnd "x|y" the loop yields a, b,
            // message, y, x, so aStart[0] and aEnd[0] are outermost. NodeEnd needs at least as
            // many pieces as NodeStart, and here a shortfall or a missing setting throws to the
            // caller.
            string[] aStart = strNodeStart.Split('|');
            string[] aEnd = strNodeEnd.Split('|');

            for (int i = aStart.Length - 1; i >= 0; i--)
            {
                strMsg = aStart[i] + strMsg + aEnd[i];
            }

            return strMsg;
        }
        public static string GetFormatedMsg(string strColumns, string strData)
        {
            // Applies the same wrapping to a single data section, but any exception yields an
            // empty string, which GetQMsgString still enqueues.
            try
            {
                string strMsg = strColStart + strColumns + strColEnd + strDataStart + strData + strDataEnd;

                string[] aStart = strNodeStart.Split('|');
                string[] aEnd = strNodeEnd.Split('|');

                for (int i = aStart.Length - 1; i >= 0; i--)
                {
                    strMsg = aStart[i] + strMsg + aEnd[i];
                }

                return strMsg;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
