// Stand-in for IIS Express (iisexpress.exe, the web server host program that BravoZa starts): takes
// /config:<applicationhost.config> like IIS Express, reads the first site's physical path and http
// binding port from it and serves that site with Debian's fastcgi-mono-server4 behind nginx on
// 127.0.0.1:<port>, in the foreground until stopped (its servers stop with it).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace IisExpress
{
    static class Program
    {
        [DllImport("libc", SetLastError = true)]
        static extern int execv(string path, string[] argv);

        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        static int Main(string[] args)
        {
            RunUnderOwnName(args);

            string config = args.Where(a => a.StartsWith("/config:", StringComparison.OrdinalIgnoreCase))
                .Select(a => a.Substring("/config:".Length).Trim('"')).FirstOrDefault() ?? "applicationhost.config";
            config = Path.GetFullPath(config);
            var site = XDocument.Load(config).Root.Element("system.applicationHost").Element("sites").Element("site");
            string physicalPath = site.Element("application").Element("virtualDirectory").Attribute("physicalPath").Value;
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(config), physicalPath.Replace('\\', '/'))).TrimEnd('/') + "/";
            string binding = site.Element("bindings").Elements("binding")
                .First(b => (string)b.Attribute("protocol") != "https").Attribute("bindingInformation").Value;
            int port = int.Parse(binding.Split(':')[1]);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int fcgiPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string temp = Path.Combine(Path.GetTempPath(), "iisexpress-" + port);
            if (Directory.Exists(temp))
                Directory.Delete(temp, true);
            Directory.CreateDirectory(temp);
            File.WriteAllText(Path.Combine(temp, "nginx.conf"),
                "daemon off;\nmaster_process off;\npid " + temp + "/nginx.pid;\nerror_log " + temp + "/error.log;\n" +
                "events { }\nhttp {\n  access_log off;\n  client_body_temp_path " + temp + "/body;\n" +
                "  fastcgi_temp_path " + temp + "/fastcgi;\n  proxy_temp_path " + temp + "/proxy;\n" +
                "  uwsgi_temp_path " + temp + "/uwsgi;\n  scgi_temp_path " + temp + "/scgi;\n" +
                "  client_max_body_size 100m;\n" +
                "  server {\n    listen 127.0.0.1:" + port + ";\n    root " + root + ";\n    location / {\n" +
                "      include /etc/nginx/fastcgi_params;\n" +
                "      fastcgi_param SCRIPT_FILENAME $document_root$fastcgi_script_name;\n" +
                "      fastcgi_param PATH_INFO \"\";\n" +
                "      fastcgi_pass 127.0.0.1:" + fcgiPort + ";\n    }\n  }\n}\n");

            var mono = Start("fastcgi-mono-server4", "/applications=/:" + root + " /socket=tcp:127.0.0.1:" + fcgiPort);
            var nginx = Start("nginx", "-e " + temp + "/error.log -p " + temp + " -c " + temp + "/nginx.conf");
            Console.WriteLine("Successfully registered URL \"http://localhost:" + port + "/\" for site \"" +
                (string)site.Attribute("name") + "\" application \"/\" (" + root + ")");
            Console.WriteLine("IIS Express is running.");

            while (!mono.WaitForExit(500) && !nginx.HasExited)
            {
            }
            Console.WriteLine((mono.HasExited ? "fastcgi-mono-server4" : "nginx") + " has stopped; IIS Express stops.");
            foreach (var child in new[] { mono, nginx }.Where(p => !p.HasExited))
                child.Kill();
            return 1;
        }

        // Children get SIGTERM when this process ends (setpriv --pdeathsig).
        static Process Start(string program, string arguments)
        {
            var start = new ProcessStartInfo("setpriv", "--pdeathsig TERM " + program + " " + arguments) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE")))
                start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:/tmp/zenneNor-eventlog";
            return Process.Start(start);
        }

        // Mono names a process after its runtime file (/proc/<pid>/exe): "mono-sgen". So that a
        // process lookup by the name "iisexpress" finds this server, as it finds IIS Express, it runs
        // itself again under a copy of the runtime named "iisexpress".
        static void RunUnderOwnName(string[] args)
        {
            var buffer = new byte[4096];
            int length = File.Exists("/proc/self/exe") ? readlink("/proc/self/exe", buffer, buffer.Length) : -1;
            if (length <= 0 || Path.GetFileName(System.Text.Encoding.UTF8.GetString(buffer, 0, length)) == "iisexpress")
                return;
            string assembly = typeof(Program).Assembly.Location;
            string runtime = Path.Combine(Path.GetDirectoryName(assembly), "iisexpress");
            if (!File.Exists(runtime))
            {
                string copy = runtime + "." + Process.GetCurrentProcess().Id;
                File.Copy("/proc/self/exe", copy, true);
                File.Move(copy, runtime);
            }
            execv(runtime, new[] { "iisexpress", assembly }.Concat(args).Concat(new string[] { null }).ToArray());
        }
    }
}
