/*
 * Defines a list of expression kinds, a lookup that reads an operator's expression text from an
 * XML file, and a small generic holder for a column name, an expression and a typed value.
 */
namespace RENBEMEX.Zeus.ExtraClasses
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    public class clsEnum
    {
        public enum enumExpression
        {
            StartsWith,
            Contains,
            Equal,
            NotStartsWith,
            NotContains,
            NotEqual,
            InSubQuery,
            IsNull,
            InList,
            NotInList,
            Between,
            LessThan,
            LessOrEqual,
            GreaterThan,
            GreaterOrEqual,
            NotBetween,
            DateEqualPrecise,
            DateNotEqualPrecise,
            DateBeforePrecise,
            DateAfterPrecise,
            DatePeriodPrecise,
            TimeEqualPrecise,
            TimeNotEqualPrecise,
            TimeBeforePrecise,
            TimeAfterPrecise,
            TimePeriodPrecise,
            MaximumOfAttr
        }

        /// <summary>
        /// Reloads Expressions.xml on every call and returns the Exp attribute of the first
        /// Operator element whose Name exactly and case-sensitively equals strExpression; First
        /// throws InvalidOperationException when no element matches.
        /// </summary>
        public static string getExpression(string strExpression)
        {
            XElement xelOpt;
            IEnumerable<XAttribute> xttrOpt;
            xelOpt = XElement.Load(clsFilePath.GetZestFolderPath("//XML//Expressions.xml"));
            xttrOpt = from T in xelOpt.Elements("Operator")
                      where ((string)T.Attribute("Name")).Equals(strExpression)
                      select T.Attribute("Exp");

            return xttrOpt.First().Value;
        }
    }

    public class Param<U>
    {
        public string ColName { get; set; }
        public string Expression { get; set; }
        public U Value { get; set; }

        /// <summary>
        /// Overwrites all three properties at once, so a Param holds only one condition however
        /// often Add is called.
        /// </summary>
        public void Add(string pstrColName, string pstrExpression, U pstrValue)
        {
            ColName = pstrColName;
            Expression = pstrExpression;
            Value = pstrValue;
        }
    }
}
