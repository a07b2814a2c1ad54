/*
 * Prints what the library reports without WPF in four steps. First come the install root, the
 * per-user folder and one resolved XML path. Then it shows the operator text for two expression
 * kinds. Next it builds an update table of message id, field name and value, and prints each
 * queued message made from it. Last it prints the screen's reduced aspect ratio and the default
 * workspaces with their resolutions.
 */
namespace RENBEMEX.Zeus.ExtraClasses.Example
{
    using System;
    using System.Data;
    using System.Windows;

    /// <summary>
    /// Uses the library as a caller would, through what runs without WPF.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Console.WriteLine("Install root:     " + clsFilePath.GetZestOriginalPath());
            Console.WriteLine("Per-user folder:  " + clsFilePath.GetZestFolderPath());
            // The doubled slashes match the argument form the tests use, and FilePathTests expect
            // this listed file under the install root rather than the per-user folder.
            Console.WriteLine("Expressions.xml:  " + clsFilePath.GetZestFolderPath("//XML//Expressions.xml"));

            foreach (clsEnum.enumExpression op in new[] { clsEnum.enumExpression.GreaterOrEqual, clsEnum.enumExpression.NotInList })
                Console.WriteLine("Operator " + op + ": " + clsEnum.getExpression(op.ToString()));

            DataTable dtUpdateVal = new DataTable();
            dtUpdateVal.Columns.Add(clsCommonVariables.gstrclsMessageMsgId);
            dtUpdateVal.Columns.Add(clsCommonVariables.gstrZXServerName);
            dtUpdateVal.Columns.Add(clsCommonVariables.gstrclsMessageFieldValue);
            // The two "A1" rows share a message id, so MessageTests expect them to come out as one
            // message, and "B2" as a second.
            dtUpdateVal.Rows.Add("A1", clsCommonVariables.gstrZXAsset, "ASSET1");
            dtUpdateVal.Rows.Add("A1", clsCommonVariables.gstrZXExchange, "EX1");
            dtUpdateVal.Rows.Add("B2", clsCommonVariables.gstrZXClient, "CLIENT9");
            foreach (string strMsg in clsMessage.GetQMsgString(dtUpdateVal))
                Console.WriteLine("Message: " + strMsg);

            // Per WorkSpaceTests, a 1920x1080 screen gives 16:9 here.
            Point ratio = clsInitialInfo.GetAspectRatio();
            Console.WriteLine("Screen aspect ratio: " + ratio.X + ":" + ratio.Y);
            foreach (var ws in clsInitialInfo.GetSystemDefinedDefaultWorkSpace())
                Console.WriteLine("Default workspace: " + ws.Attribute("Name").Value + " (" + ws.Attribute("ResolutionX").Value + "x" + ws.Attribute("ResolutionY").Value + ")");
        }
    }
}
