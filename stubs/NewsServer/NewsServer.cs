// Stand-in for the news web service that MainForm.NewsUrl names and for the article pages that
// its headings point at, which can't be reached here. It serves the files of a data folder:
//   - NewsUrl's path with category=<key>: <data>/<key>.xml as it stands, or an empty list when
//     the folder has none;
//   - any other path: the page <data>/pages/<path>, sent encoded as EUC-JP, or 404.
// Headlines reaches it through http_proxy, so requests name the real host and the server answers
// for any host. It listens on 127.0.0.1 only and writes each request to standard output.
// Usage: mono NewsServer.exe <data folder> <port>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NewsServer
{
    static class Program
    {
        const string HeadingPath = "/NewsWebService/V1/heading";

        static string data;

        static void Main(string[] args)
        {
            data = Path.GetFullPath(args[0]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, Int32.Parse(args[1]));
            listener.Start();
            Console.WriteLine("NewsServer serving " + data + " on port " + args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                while (!String.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                if (request.Length < 2)
                {
                    return;
                }

                // A proxy request names the whole URL, a direct one only its path.
                Uri url = new Uri(new Uri("http://localhost/"), request[1]);
                string type;
                byte[] body = Answer(url, out type);
                Console.WriteLine(request[0] + " " + url + " " + (body == null ? 404 : 200));

                string status = body == null ? "404 Not Found" : "200 OK";
                body = body ?? Encoding.ASCII.GetBytes("Not Found");
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type +
                    "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        // The body for a URL, or null when there is nothing to serve.
        static byte[] Answer(Uri url, out string type)
        {
            if (url.AbsolutePath == HeadingPath)
            {
                type = "text/xml; charset=UTF-8";
                string file = Path.Combine(data, Path.GetFileName(Category(url.Query)) + ".xml");
                if (File.Exists(file))
                {
                    return File.ReadAllBytes(file);
                }
                return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<ResultSet></ResultSet>\n");
            }

            type = "text/html; charset=EUC-JP";
            string page = Path.Combine(data, "pages", Uri.UnescapeDataString(url.AbsolutePath).TrimStart('/'));
            if (!File.Exists(page))
            {
                return null;
            }
            return Encoding.GetEncoding("EUC-JP").GetBytes(File.ReadAllText(page, Encoding.UTF8));
        }

        static string Category(string query)
        {
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                if (pair.StartsWith("category="))
                {
                    return Uri.UnescapeDataString(pair.Substring("category=".Length));
                }
            }
            return "";
        }
    }
}
