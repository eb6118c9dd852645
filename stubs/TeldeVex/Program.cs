// Stand-in for the TeldeVex server's host: serves IPBRESI over BasicHttpBinding until killed.
using System;
using System.IO;
using System.Threading;

namespace TeldeVex
{
    static class Program
    {
        static void Main(string[] args)
        {
            string szAddress = args.Length > 0 ? args[0] : "http://localhost:6002/TeldeVex/";
            string szDir = AppDomain.CurrentDomain.BaseDirectory;
            string szData = args.Length > 1 ? args[1] : Path.Combine(szDir, "TeldeVexData.xml");
            TeldeVexService.Open(szAddress, szData, Path.Combine(szDir, "TeldeVexSeed.xml"));
            Console.WriteLine("TeldeVex listening on " + szAddress + ", data in " + szData);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
