// Stand-in for the licence server, which can't be had here: listens on a loopback port named on the
// command line and refuses every licence request, never answering with the computer ID.
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace LicenseServer
{
    public static class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = Listen(int.Parse(args[0]));
            Console.WriteLine("Refusing licence requests on " + listener.Prefixes.Single());
            Refuse(listener);
        }

        public static HttpListener Listen(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            return listener;
        }

        public static void Refuse(HttpListener listener)
        {
            byte[] refusal = Encoding.UTF8.GetBytes("\"refused\"");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine("Refused " + context.Request.Url);
                context.Response.OutputStream.Write(refusal, 0, refusal.Length);
                context.Response.Close();
            }
        }
    }
}
