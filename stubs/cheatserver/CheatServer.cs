// Stand-in for the cheats download server: "cheatserver PORT FOLDER" listens on 127.0.0.1:PORT and
// answers a GET with the file under FOLDER at the path of the requested URL (a whole URL, as a
// client sends through a proxy, or a bare path); anything else gets 404.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public class CheatServer
{
    public static void Main(string[] args)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                while (!String.IsNullOrEmpty(reader.ReadLine()))
                {
                }

                byte[] body = new byte[0];
                string status = "404 Not Found";
                if (request.Length == 3 && request[0] == "GET")
                {
                    string path = new Uri(new Uri("http://localhost/"), request[1]).AbsolutePath;
                    string file = Path.Combine(args[1], Uri.UnescapeDataString(path).TrimStart('/'));
                    if (File.Exists(file))
                    {
                        body = File.ReadAllBytes(file);
                        status = "200 OK";
                    }
                }

                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
