// Stand-in for the vendor's upgrade service (rockey4.php), which can't be had here: a licence server's
// stand-in. It answers GET /rockey4.php?Command=...&HID=... on 127.0.0.1:80 with plain UTF-8 text, as the
// form calls it. The dongles it knows are in dongles.txt beside it (HID then the 13 CheckInfo fields);
// upgrade requests are kept in memory while it runs. It never approves a request, hands out no keyword
// and accepts no UpgradeSuccess.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace RockeyServer
{
    static class Program
    {
        static readonly string[] RequestFields = { "NgayYeuCau", "TenNSD", "DiaChiNSD", "SoDienThoaiNSD", "SoDiDongNSD", "EmailNSD", "TenCTY", "SoDienThoaiCTY", "FaxCTY", "MaSoThueCTY", "DaiDienCTY", "ChucVuCTY" };
        static readonly Dictionary<string, string> dongles = new Dictionary<string, string>();
        static readonly Dictionary<string, string> requests = new Dictionary<string, string>();

        static void Main()
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dongles.txt")))
            {
                int bar = line.IndexOf('|');
                if (bar > 0) dongles[line.Substring(0, bar)] = line.Substring(bar + 1);
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, 80);
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    try
                    {
                        // Request line "GET /rockey4.php?... HTTP/1.1", then headers up to an empty line
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        string[] requestLine = (reader.ReadLine() ?? "").Split(' ');
                        while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                        if (requestLine.Length < 2) continue;
                        byte[] body = Encoding.UTF8.GetBytes(Answer(requestLine[1]));
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                    }
                    catch (IOException) { }
                }
            }
        }

        static string Answer(string target)
        {
            string[] pathAndQuery = target.Split(new[] { '?' }, 2);
            if (pathAndQuery[0] != "/rockey4.php") return "Not found";
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string pair in (pathAndQuery.Length > 1 ? pathAndQuery[1] : "").Split('&'))
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                query[Uri.UnescapeDataString(nameValue[0])] = nameValue.Length > 1 ? Uri.UnescapeDataString(nameValue[1]) : "";
            }
            string command, hid, found;
            query.TryGetValue("Command", out command);
            query.TryGetValue("HID", out hid);
            switch (command)
            {
                case "CheckInfo":
                    return hid != null && dongles.TryGetValue(hid, out found) ? found : "Khong co thong tin";
                case "EsconUpgradeRequest":
                    if (string.IsNullOrEmpty(hid)) return "EsconUpgradeRequest Failed";
                    // A new request replaces the old one; it is never approved and has no keyword
                    requests[hid] = string.Join("|", RequestFields.Select(name => query.TryGetValue(name, out found) ? found : "")) + "|N|";
                    return "EsconUpgradeRequest Success";
                case "CheckEsconUpgradeRequest":
                    return hid != null && requests.TryGetValue(hid, out found) ? found : "Khong co yeu cau";
                case "UpgradeSuccess":
                    return "UpgradeSuccess Refused";
                default:
                    return "Unknown command";
            }
        }
    }
}
