/*
 * Checks path resolution against the checkout folder, found from this source file's own location.
 * Listed files such as Expressions.xml resolve under the install root whatever their letter case.
 * Other files, and the call with no argument, resolve under a same-named folder in the user's
 * Personal folder.
 */
namespace RENBEMEX.Zeus.ExtraClasses.Tests
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Xunit;

    public class FilePathTests
    {
        static string CheckoutRoot([CallerFilePath] string strFile = "")
        {
            // Two GetDirectoryName calls drop the file name and then the tests folder, so
            // root/tests/FilePathTests.cs gives root.
            return Path.GetDirectoryName(Path.GetDirectoryName(strFile));
        }

        [Fact]
        public void ListedFilesResolveUnderTheRootAndOthersUnderTheUserFolder()
        {
            string strRoot = CheckoutRoot();
            Assert.Equal(strRoot, clsFilePath.GetZestOriginalPath());
            // Each doubled slash in the argument becomes a single "/" in the expected path.
            Assert.Equal(strRoot + "/XML/Expressions.xml", clsFilePath.GetZestFolderPath("//XML//Expressions.xml"));
            Assert.Equal(strRoot + "/XML/expressions.XML", clsFilePath.GetZestFolderPath("//XML//expressions.XML"));

            // The user folder is joined with a backslash, while the appended file part keeps
            // forward slashes.
            string strUser = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Path.GetFileName(strRoot);
            Assert.Equal(strUser, clsFilePath.GetZestFolderPath());
            Assert.Equal(strUser + "/XML/Layout.xml", clsFilePath.GetZestFolderPath("//XML//Layout.xml"));
        }
    }
}
