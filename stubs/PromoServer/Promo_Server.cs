// Stand-in for the cross-promotion server the game's banner downloads from: an HTTP server on a
// loopback port that serves, whatever host a request names, the file in files/ whose name ends its
// path: three blank placeholder images and three link texts (http links to example addresses).
// The game reaches it through the http_proxy setting, so its own addresses stay as written.
// Start: dotnet run --project stubs/PromoServer -- 8080
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class Promo_Server
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        Start(port, Path.Combine(AppContext.BaseDirectory, "files"));
        Console.WriteLine("Promotion server on 127.0.0.1:" + port + "; point http_proxy at http://127.0.0.1:" + port);
        Task.Delay(-1).Wait();
    }

    /// <summary>Serves the folder's files on the port (0 for a free one); returns the port.</summary>
    public static int Start(int port, string folder)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client, folder));
            }
        });
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    static void Serve(TcpClient client, string folder)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            string target = request.Length > 1 ? request[1] : "/";
            Uri uri;
            string path = Uri.TryCreate(target, UriKind.Absolute, out uri) ? uri.AbsolutePath : target;
            string file = Path.Combine(folder, Path.GetFileName(path));
            bool found = request[0] == "GET" && Path.GetFileName(path) != "" && File.Exists(file);
            byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("not found");
            string type = file.EndsWith(".png") ? "image/png" : "text/plain";
            byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") +
                "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
