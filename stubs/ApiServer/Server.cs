// Stand-in for the exchange company's central API (JSON over HTTP), which can't be had here.
// Each method "name" is answered by Api_name below or in the other files of this folder; the
// values of the posted object are read in order, as the real server passes them to its stored
// procedures. The state lives in memory, seeded from seed.json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace ApiServer
{
    public partial class Server
    {
        readonly HttpListener listener = new HttpListener();
        readonly object gate = new object();
        /// <summary>Generates the codes the methods hand out (used under the lock).</summary>
        readonly Random random = new Random();
        public readonly JObject Data;
        public string Url { get; private set; }

        public Server(JObject data)
        {
            Data = data;
        }

        /// <summary>
        /// Starts on 127.0.0.1 at the port (0: a free one) with the seed data beside the assembly.
        /// </summary>
        public static Server Start(int port = 0)
        {
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            Server server = new Server(JObject.Parse(File.ReadAllText(seed)));
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            server.Url = "http://127.0.0.1:" + port + "/api";
            server.listener.Prefixes.Add(server.Url + "/");
            server.listener.Start();
            new Thread(server.Serve) { IsBackground = true }.Start();
            return server;
        }

        public void Stop()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            Server server = Start(args.Length > 0 ? int.Parse(args[0]) : 5080);
            Console.WriteLine("API stand-in at " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            int status = 200;
            string body;
            try
            {
                string method = context.Request.Url.AbsolutePath.Split('/').Last();
                string text = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JToken[] values = JObject.Parse(text).Properties().Select(p => p.Value).ToArray();
                MethodInfo handler = GetType().GetMethod("Api_" + method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (handler == null)
                {
                    status = 404;
                    body = "unknown method " + method;
                }
                else
                {
                    object reply;
                    lock (gate)
                    {
                        reply = handler.Invoke(this, new object[] { values });
                    }
                    body = reply as string ?? JsonConvert.SerializeObject(reply);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = (ex.InnerException ?? ex).Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static string Today => DateTime.Now.ToString("dd/MM/yyyy");

        /// <summary>
        /// login: user, password, MAC, PC name.
        /// </summary>
        object Api_login(JToken[] v)
        {
            JObject user = Data["users"].Children<JObject>().FirstOrDefault(u => (string)u["user"] == (string)v[0]);
            if (user == null || (string)user["password"] != (string)v[1])
            {
                return new { Status = "0", Msg = "اسم المستخدم أو كلمة المرور غير صحيحة" };
            }
            return new
            {
                AgntCode = (int)user["AgntCode"],
                UserName = (string)user["user"],
                AgentName = (string)user["AgentName"],
                Status = "1",
                Msg = "تم تسجيل الدخول",
                Brcode = (int)user["Brcode"],
                Region = (int)user["Region"],
                UniqCode = (string)user["UniqCode"],
                ListCurr = Data["ListCurr"],
                ListIDS = Data["ListIDS"],
                RegionsList = Data["RegionsList"],
                sysDate = Today,
                autoAuth = (int)user["autoAuth"]
            };
        }
    }
}
