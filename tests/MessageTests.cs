/*
 * Checks how clsMessage turns rows of message id, field name and value into bracketed message
 * strings. Rows() builds the table from a flat argument list read three at a time. GetQMsgString
 * is expected to make one message per message id. GetQMsgStringForMultipleRows should start a new
 * [D] row whenever a field name repeats within one id.
 */
namespace RENBEMEX.Zeus.ExtraClasses.Tests
{
    using System.Data;
    using System.Linq;
    using Xunit;

    public class MessageTests
    {
        static DataTable Rows(params string[] arrMsgIdNameValue)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(clsCommonVariables.gstrclsMessageMsgId);
            dt.Columns.Add(clsCommonVariables.gstrZXServerName);
            dt.Columns.Add(clsCommonVariables.gstrclsMessageFieldValue);
            // The argument count must be a multiple of three, or the i + 1 and i + 2 reads run
            // past the end.
            for (int i = 0; i < arrMsgIdNameValue.Length; i += 3)
                dt.Rows.Add(arrMsgIdNameValue[i], arrMsgIdNameValue[i + 1], arrMsgIdNameValue[i + 2]);
            return dt;
        }

        [Fact]
        public void GetQMsgStringBuildsOneMessagePerMsgId()
        {
            // The blank AST value shows up as a single space in the expected [D] section.
            var msgs = clsMessage.GetQMsgString(Rows("A1", "AST", "", "A1", "EXG", "EX1", "B2", "CL", "C9"));

            Assert.Equal(new[] {
                "[MSG][C]AST|EXG|zsender|zmsgid|T[/C][D] |EX1|1001|111|A1[/D][/MSG]",
                "[MSG][C]CL|zsender|zmsgid|T[/C][D]C9|1001|111|B2[/D][/MSG]" }, msgs.ToArray());
            // A table with no rows yields no messages at all.
            Assert.Empty(clsMessage.GetQMsgString(Rows()));
        }

        [Fact]
        public void GetQMsgStringForMultipleRowsStartsARowWhenANameRepeats()
        {
            string strCON = clsCommonVariables.gstrZXClientOrderNo, strCO = clsCommonVariables.gstrZXCloseOpen;
            var msgs = clsMessage.GetQMsgStringForMultipleRows(Rows("M1", strCON, "1", "M1", strCO, "2", "M1", strCON, "3", "M1", strCO, "4"));

            // Each data row ends with the user id, the fixed 111 and its message id.
            string strTail = "|" + clsInitialInfo.UserID + "|111|M1[/D]";
            // Names CON, CO, CON, CO with values 1 to 4 give the header CON|CO and the data rows
            // 1|2 and 3|4.
            Assert.Equal("[MSG][C]CON|CO|zsender|zmsgid|T[/C][D]1|2" + strTail + "[D]3|4" + strTail + "[/MSG]", msgs.Single());

            // A blank value at the start of a row still takes its column.
            msgs = clsMessage.GetQMsgStringForMultipleRows(Rows("M1", strCON, "", "M1", strCO, "2", "M1", strCON, "3", "M1", strCO, "4"));
            Assert.Equal("[MSG][C]CON|CO|zsender|zmsgid|T[/C][D]|2" + strTail + "[D]3|4" + strTail + "[/MSG]", msgs.Single());
        }
    }
}
