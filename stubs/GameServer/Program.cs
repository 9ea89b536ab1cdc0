// Stand-in for the game server: starts the HTTP login and the TCP hall server on 127.0.0.1 and
// answers the login form that HttpManager posts.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Web;

namespace GameServer
{
    public static class Program
    {
        private static readonly string Usage = "usage: GameServer [--http PORT] [--tcp PORT]  (defaults 8080 and 9090, on 127.0.0.1;"
            + " a new role starts with " + Hall.StartGold + " gold and " + Hall.StartDiamond + " diamond)";

        public static int Main(string[] args)
        {
            int http = 8080, tcp = 9090;
            for (int i = 0; i < args.Length; i += 2)
            {
                int port;
                if (i + 1 >= args.Length || !int.TryParse(args[i + 1], out port) || (args[i] != "--http" && args[i] != "--tcp"))
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
                if (args[i] == "--http") http = port; else tcp = port;
            }
            Console.WriteLine(Usage);
            Hall hall = new Hall();
            hall.Start(tcp);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + http + "/");
            listener.Start();
            Console.WriteLine("login http://127.0.0.1:" + http + "/loginserver/ball/login.php, hall tcp 127.0.0.1:" + tcp);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Login(ctx, hall, tcp);
                }
                catch (Exception e)
                {
                    Console.WriteLine("http error: " + e.Message);
                }
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Reads the form fields pid, uid, version, session and key, and writes the XML reply that
        /// HttpManager parses. The key is not checked.
        /// </summary>
        private static void Login(HttpListenerContext ctx, Hall hall, int tcp)
        {
            if (ctx.Request.HttpMethod != "POST" || ctx.Request.Url.AbsolutePath != "/loginserver/ball/login.php")
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            var form = HttpUtility.ParseQueryString(body);
            string uid = form["uid"] ?? string.Empty;
            string xml;
            if (uid.Length == 0)
            {
                xml = "<response><errorcode>400</errorcode></response>";
            }
            else
            {
                xml = "<response><errorcode>200</errorcode><pid>" + SecurityElement.Escape(form["pid"] ?? "1") + "</pid><roleid>" + hall.RoleOf(uid).Id
                    + "</roleid><ip>127.0.0.1</ip><port>" + tcp + "</port><web>http://127.0.0.1:" + ctx.Request.Url.Port
                    + "/</web><version>" + SecurityElement.Escape(form["version"] ?? "10000") + "</version><notice>stand-in game server</notice></response>";
            }
            Console.WriteLine("http login uid=\"" + uid + "\" -> " + xml);
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
