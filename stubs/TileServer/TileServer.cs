// Stand-in for the map tile server that Cesticky reads; the real server can't be had here.
// It listens on a loopback prefix only, draws each tile as it is asked for, with z/x/y written
// on it, and serves the municipality list from a file.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace Stubs
{
    public class TileServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly string obcePath;

        /// <summary>
        /// Starts answering at once, on a background thread, for example on "http://127.0.0.1:8080/".
        /// </summary>
        public TileServer(string prefix, string obcePath)
        {
            if (!new Uri(prefix).IsLoopback)
            {
                throw new ArgumentException("Only a loopback prefix is served: " + prefix);
            }
            this.obcePath = obcePath;
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// TileServer.exe PREFIX [OBCE_XML]; the list defaults to the obce.xml copied beside the program.
        /// </summary>
        static void Main(string[] args)
        {
            new TileServer(args[0], args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "obce.xml"));
            Console.WriteLine("Tile server stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            Match tile = Regex.Match(path, @"^/(\d+)/(\d+)/(\d+)\.jpg$");
            byte[] body = new byte[0];
            if (tile.Success)
            {
                // libgdiplus draws text from one thread at a time only; seen crashing otherwise.
                lock (listener)
                {
                    body = DrawTile(tile.Groups[1].Value, int.Parse(tile.Groups[2].Value), int.Parse(tile.Groups[3].Value));
                }
                context.Response.ContentType = "image/jpeg";
            }
            else if (path == "/obce.xml")
            {
                body = File.ReadAllBytes(obcePath);
                context.Response.ContentType = "text/xml";
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static byte[] DrawTile(string z, int x, int y)
        {
            using (var bitmap = new Bitmap(256, 256))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 20))
            using (var stream = new MemoryStream())
            {
                // A light colour of its own for each neighbouring tile, framed so the grid shows.
                graphics.Clear(Color.FromArgb(150 + x * 41 % 106, 150 + y * 67 % 106, 150 + (x + y) * 23 % 106));
                graphics.DrawRectangle(Pens.Gray, 0, 0, 255, 255);
                graphics.DrawString(z + "/" + x + "/" + y, font, Brushes.Black, 20, 110);
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
