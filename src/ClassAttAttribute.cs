/*
 * Declares a class-only attribute that stores a database name and a host name given at
 * construction, and exposes both through read-only properties.
 */
namespace RENBEMEX.Zeus.ExtraClasses
{
    using System;


    [AttributeUsage(AttributeTargets.Class)]
    public class ClassAttAttribute : Attribute
    {
        string strDataBaseName;
        string strHostName;

        public string DataBaseName { get { return strDataBaseName; } }
        public string HostName { get { return strHostName; } }

        public ClassAttAttribute(string pstrDataBaseName, string pstrHostName)
        {
            strDataBaseName = pstrDataBaseName;
            strHostName = pstrHostName;
        }
    }
}
