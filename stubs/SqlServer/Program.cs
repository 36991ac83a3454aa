// Stands in for Microsoft SQL Server on 127.0.0.1: a TDS server on a SQLite database, for this program's pages
// (Mono's System.Data.SqlClient) and tests.
// Usage: SqlServer [--port N] [--db FILE] [SQL files to run at start, in order, e.g. db/schema.sql data.sql]
// Without --db the database lives in memory. A file given with --db keeps its tables: start from a fresh
// file when the schema is run again. Batches in the SQL files are separated by lines holding only GO.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 14330;
            string file = null;
            var scripts = new System.Collections.Generic.List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--db") file = args[++i];
                else scripts.Add(args[i]);
            }
            var eng = new Engine(file);
            foreach (var script in scripts)
            {
                foreach (var batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    try { eng.RunFile(batch); }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(script + ": " + e.Message);
                        return 1;
                    }
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() =>
                {
                    using (client)
                    {
                        try { new Tds(client.GetStream(), eng).Run(); }
                        catch (Exception e) when (!(e is IOException)) { Console.Error.WriteLine(e); }
                        catch (IOException) { }
                    }
                }) { IsBackground = true }.Start();
            }
        }
    }
}
