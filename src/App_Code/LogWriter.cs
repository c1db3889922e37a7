/*
 * Each call maps App_Data to a disk path, makes sure the folder exists, then appends one
 * timestamped line.
 */
using System;
using System.IO;
using System.Web.Hosting;

namespace FT.GenericBL
{
    /// <summary>
    /// Appends errors, one dated entry each, to App_Data/Error.log.
    /// </summary>
    public static class LogWriter
    {
        public static void WriteLog(string page, string method, string message)
        {
            string folder = HostingEnvironment.MapPath("~/App_Data");
            // AppendAllText creates a missing file but not a missing folder, so this comes first.
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "Error.log"),
                DateTime.Now.ToString("s") + " " + page + " " + method + ": " + message + Environment.NewLine);
        }
    }
}
