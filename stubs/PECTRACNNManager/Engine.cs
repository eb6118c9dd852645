// Stands in for the COM connection manager PECTRACNNManager.Engine: each service's connection string comes from PECTRACNNManager.ini beside this assembly.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PECTRACNNManager
{
    [ComVisible(true)]
    [ProgId("PECTRACNNManager.Engine")]
    public class Engine
    {
        public string GetCnnString(string service)
        {
            string settings = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Engine).Assembly.CodeBase).LocalPath), "PECTRACNNManager.ini");
            foreach (string line in File.ReadAllLines(settings))
            {
                int i = line.IndexOf('=');
                if (i > 0 && string.Equals(line.Substring(0, i).Trim(), service, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(i + 1).Trim();
                }
            }
            return null;
        }
    }
}
