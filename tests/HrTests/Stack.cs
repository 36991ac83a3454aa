using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Xunit;

namespace HrTests;

// The program as `./run.sh serve` starts it: the database stand-in on a fresh database with db/schema.sql and
// the tests' data*.sql files, fastcgi-mono-server4 and nginx, on free loopback ports; the SMS gateway stand-in (SmsUrl)
// and the mail server, which keeps each mail as a file in MailDir/new.
public sealed class Stack : IDisposable
{
    public readonly string Url, SmsUrl, Root = AppContext.BaseDirectory, MailDir = Path.Combine(Directory.CreateTempSubdirectory().FullName, "mail");
    readonly Process run;

    public Stack()
    {
        while (!File.Exists(Path.Combine(Root, "run.sh"))) Root = Path.GetDirectoryName(Root.TrimEnd('/'))!;
        var ports = Enumerable.Range(0, 5).Select(_ => new TcpListener(IPAddress.Loopback, 0)).ToList();
        ports.ForEach(l => l.Start());
        var p = ports.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToList();
        ports.ForEach(l => l.Stop());
        var data = Directory.GetFiles(Path.Combine(Root, "tests/HrTests"), "data*.sql").Order(StringComparer.Ordinal);
        var start = new ProcessStartInfo("bash", ["run.sh", "serve", .. data]) { WorkingDirectory = Root };
        start.Environment["HTTP_PORT"] = p[0].ToString();
        start.Environment["FCGI_PORT"] = p[1].ToString();
        start.Environment["DB_PORT"] = p[2].ToString();
        start.Environment["SMS_PORT"] = p[3].ToString();
        start.Environment["SMTP_PORT"] = p[4].ToString();
        start.Environment["MAIL_DIR"] = MailDir;
        run = Process.Start(start)!;
        Url = $"http://127.0.0.1:{p[0]}/";
        SmsUrl = $"http://127.0.0.1:{p[3]}/";
        using var http = new HttpClient();
        for (var until = DateTime.Now.AddMinutes(2); ; Thread.Sleep(500))
        {
            if (run.HasExited) throw new Exception("run.sh serve ended: " + run.ExitCode);
            if (DateTime.Now > until) throw new TimeoutException(Url);
            try { if (http.GetAsync(Url + "Default.aspx").Result.IsSuccessStatusCode) return; } catch (AggregateException) { }
        }
    }

    [DllImport("libc")] static extern int kill(int pid, int sig);

    public void Dispose()
    {
        kill(run.Id, 15); // SIGTERM: run.sh stops what it started
        run.WaitForExit(30000);
        Directory.Delete(Path.GetDirectoryName(MailDir)!, true);
    }
}

[CollectionDefinition("stack")]
public class StackCollection : ICollectionFixture<Stack>;
