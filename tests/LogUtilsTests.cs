/*
 * Checks that LogUtils writes each line to a per-module file under today's dated folder and prunes
 * older dated folders. The module initializer below runs before any test, so the logger only ever
 * sees the temporary ApplicationData.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using QuaviNia.Utility;
using Xunit;

namespace QuaviNia.Tests
{
    public class LogUtilsTests
    {
        /// <summary>
        /// Points ApplicationData, and so the log root, at a fresh folder before any test runs.
        /// </summary>
        [ModuleInitializer]
        internal static void UseTemporaryAppData()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("quavinia").FullName);
        }

        [Fact]
        public void LineLandsInTheModuleFileAndTheFiveNewestFoldersStay()
        {
            // Built the same way as the log root, so the dated folders made below sit where the
            // logger looks.
            string sRoot = string.Format("{0}\\ZenterixPCLive\\Log\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            // Eight old folders are made (2001_01_01 to 2001_01_08); the final assertion expects
            // only the five newest of them to survive UsingLog.
            for (int i = 1; i <= 8; i++)
            {
                Directory.CreateDirectory(Path.Combine(sRoot, "2001_01_0" + i));
            }
            LogUtils.UsingLog();
            LogUtils.Log("LogTest", "hello log", 1);
            for (int i = 0; i < 200; i++)
            {
                LogUtils.Log("LogTest", "line " + i + ";", 1);
            }

            string sFile = string.Format("{0}{1}\\Anchor\\LogTest.log", sRoot, DateTime.Now.ToString("yyyy_MM_dd"));
            // Polls for up to 200 × 50 ms = 10 s until the file holds the last line.
            for (int i = 0; i < 200 && !(File.Exists(sFile) && File.ReadAllText(sFile).Contains("line 199;")); i++)
            {
                Thread.Sleep(50);
            }
            // The extra pause lets any write still under way finish before the text is read.
            Thread.Sleep(200);
            string sText = File.ReadAllText(sFile);
            for (int i = 0; i < 200; i++)
            {
                Assert.Contains("line " + i + ";", sText);
            }
            // Expected layout: level tag, calling type and method joined by "::", then the
            // message, separated by two spaces.
            Assert.Contains("[Info]  QuaviNia.Tests.LogUtilsTests::LineLandsInTheModuleFileAndTheFiveNewestFoldersStay  hello log", sText);
            string[] vLeft = Directory.GetDirectories(sRoot).Select(Path.GetFileName).OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "2001_01_04", "2001_01_05", "2001_01_06", "2001_01_07", "2001_01_08" }, vLeft);
        }
    }
}
