/*
 * Builds a table, once per process, that maps upper-cased XML file names to the folder holding
 * them, and resolves relative file paths against that table. The static constructor fills the
 * table from SetUpFile.xml under the install folder and adds two fixed entries, LOCAL_PATH and
 * ORIGINAL_PATH. The lookup methods only read the table.
 */
namespace RENBEMEX.Zeus.ExtraClasses
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.IO;
    using System.Xml.Linq;

    public class clsFilePath
    {
        private static Dictionary<string , string > dictFilePath { get; set; }

        /// <summary>
        /// Trace for an assembly at C:\A\B\bin\x.dll: the first cut gives C:\A\B\bin, the second
        /// gives C:\A\B as the install path, and strFolder becomes B. Dictionary.Add throws on a
        /// file name listed twice, and any failure here surfaces as a TypeInitializationException
        /// on every use of the class.
        /// </summary>
        static clsFilePath()
        {
            string strPath = Assembly.GetExecutingAssembly().Location;
            int i = strPath.LastIndexOf(Path.DirectorySeparatorChar);
            strPath = strPath.Substring(0,i);
            i = strPath.LastIndexOf(Path.DirectorySeparatorChar);
            strPath = strPath.Substring(0, i);
            i = strPath.LastIndexOf(Path.DirectorySeparatorChar);
            string strFolder = strPath.Substring(i + 1);
            XElement xele = XElement.Load(strPath + "\\XML\\SetUpFile.xml");
            var lstFileNames = (from c in xele.Descendants("XMLFile") select c.Attribute("FileName").Value.ToUpper()).ToList();
            dictFilePath = new Dictionary<string, string>();
            foreach (var strFileName in lstFileNames)
            {
                    dictFilePath.Add(strFileName, strPath);
            }

            string strOriginalPath = strPath;

            strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Falls back to HOMEDRIVE HOMEPATH\My Documents when the personal folder does not exist.
            if (!Directory.Exists(strPath))
            {
                strPath = Environment.GetEnvironmentVariable("HOMEDRIVE") + Environment.GetEnvironmentVariable("HOMEPATH") + "\\My Documents";
            }
            // The local path is the user's documents folder plus the install folder's name, for
            // example ...\Documents\B in the trace above.
            strPath = strPath + @"\" + strFolder;

            dictFilePath.Add("LOCAL_PATH", strPath);
            dictFilePath.Add("ORIGINAL_PATH", strOriginalPath);
        }

        /// <summary>
        /// Method to get the Zest Original path where zest file is installed.
        /// </summary>
        /// <returns></returns>
        public static string GetZestOriginalPath()
        {
            return dictFilePath["ORIGINAL_PATH"];
        }
        public static string GetZestOriginalPath(string strFolder, string strFileName)
        {
            return dictFilePath["ORIGINAL_PATH"];
        }

        /// <summary>
        /// Method to get the Zest Folder path where zest folder is created. 
        /// </summary>
        /// <returns></returns>
        public static string GetZestFolderPath()
        {

            return dictFilePath["LOCAL_PATH"];
        }

        /// <summary>
        /// For "//XML//ProjectSettings.xml" the path becomes "/XML/ProjectSettings.xml" and splits
        /// into "", "XML" and "ProjectSettings.xml", so the key is PROJECTSETTINGS.XML. A listed
        /// file resolves under its mapped folder and any other file resolves under LOCAL_PATH.
        /// Inputs with fewer than three segments throw IndexOutOfRangeException.
        /// </summary>
        public static string GetZestFolderPath(string pstrFileName)
        {
            pstrFileName = pstrFileName.Replace("//", "/");
            pstrFileName = pstrFileName.Replace(@"\", "/");
            string strFileName = pstrFileName.Split('/')[2].Trim().ToUpper();

            string value = null;

            dictFilePath.TryGetValue(strFileName, out value);
            if (value != null)
            {
                return  value + pstrFileName;
            }
            else
            {
                return dictFilePath["LOCAL_PATH"] + pstrFileName;
            }

        }
    }
}
