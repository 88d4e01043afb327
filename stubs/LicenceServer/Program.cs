// Stand-in for the maker's licence server (licupdate.asp, licmailgonder.asp). It always refuses:
// every request is answered with "Error1" (record not found). Start it with the port to listen on
// (127.0.0.1 only) and run the program with http_proxy=http://127.0.0.1:PORT so that its
// WebClient calls reach it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LicenceServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var sunucu = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            sunucu.Start();
            Console.WriteLine("Lisans sunucusu 127.0.0.1:" + args[0] + " üzerinde; her isteği reddeder.");
            while (true)
            {
                using (TcpClient istemci = sunucu.AcceptTcpClient())
                using (NetworkStream akis = istemci.GetStream())
                {
                    var okuyucu = new StreamReader(akis, Encoding.ASCII);
                    Console.WriteLine(okuyucu.ReadLine());
                    while (!string.IsNullOrEmpty(okuyucu.ReadLine())) { }
                    byte[] cevap = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: 6\r\nConnection: close\r\n\r\nError1");
                    akis.Write(cevap, 0, cevap.Length);
                }
            }
        }
    }
}
