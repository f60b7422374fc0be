// Replacement for the survey server's surveypajak/update_data.php: each GET with the ten answers s1 to s10 is
// appended as one line to a file and answered sukses; a missing or non-integer answer stores nothing and is
// answered gagal. It listens on 127.0.0.1 and takes the request whatever host it names, as a proxy would.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

public static class Server
{
	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Serve(listener, args[1]);
	}

	public static void Serve(TcpListener listener, string file)
	{
		while (true)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream);
				string[] request = reader.ReadLine().Split(' ');
				while (!string.IsNullOrEmpty(reader.ReadLine())) { }
				Uri uri = new Uri(new Uri("http://localhost"), request[1]);
				string status = "200 OK";
				string body = "";
				if (uri.AbsolutePath == "/surveypajak/update_data.php") body = Update(HttpUtility.ParseQueryString(uri.Query), file);
				else status = "404 Not Found";
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				string head = "HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
				stream.Write(Encoding.ASCII.GetBytes(head));
				stream.Write(bytes);
			}
		}
	}

	static string Update(NameValueCollection query, string file)
	{
		string[] values = new string[10];
		for (int i = 0; i < 10; i++)
		{
			values[i] = query["s" + (i + 1)];
			if (!int.TryParse(values[i], out _)) return "gagal";
		}
		File.AppendAllText(file, string.Join(",", values) + "\n");
		return "sukses";
	}
}
