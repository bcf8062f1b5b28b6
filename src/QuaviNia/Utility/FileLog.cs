using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace QuaviNia.Utility
{
    /// <summary>
    /// One file per module, "&lt;dirpath&gt;\&lt;filename&gt;.log", appended one line at a time.
    /// </summary>
    internal class FileLog
    {
        private string m_sFile = "";

        public void Init(string filename, string dirpath)
        {
            try
            {
                m_sFile = string.Format("{0}\\{1}.log", dirpath, filename);
                if (!File.Exists(m_sFile))
                {
                    // OpenOrCreate creates the file without truncating it if another writer
                    // created it in the meantime.
                    using (File.Open(m_sFile, FileMode.OpenOrCreate))
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Append errors are swallowed. The caller waits on the task, so appends to one file do
        /// not overlap.
        /// </summary>
        public async Task LogAsync(string sLog)
        {
            try
            {
                List<string> lines = new List<string>() { sLog };
                await File.AppendAllLinesAsync(m_sFile, lines);
            }
            catch
            {
            }
        }
    }
}
