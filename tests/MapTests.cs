/*
 * Runs the form's map features against a TileServer started in the test process, each test on its
 * own free loopback port. StartServer picks the port and the XML list file, and Connect shows a
 * form, fills in the address and zoom, and clicks connect. The tests then pump messages, read
 * named controls and close message boxes with the FormTests helpers. Servers are never stopped;
 * their listener threads are background threads.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Stubs;
using Xunit;
using static Cesticky.Tests.FormTests;

namespace Cesticky.Tests
{
    /// <summary>
    /// The map jobs against the tile server stand-in, started in this process on a free loopback port.
    /// </summary>
    public class MapTests
    {
        static int FreePort()
        {
            // Port 0 asks the system for an unused port, which is read back and then released so
            // that the server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static string StartServer(string obceFile)
        {
            int port = FreePort();
            // The list file is read from the test output directory. The constructor starts serving
            // at once, so the form can connect right away.
            new TileServer("http://127.0.0.1:" + port + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, obceFile));
            return "127.0.0.1:" + port;
        }

        static Form1 Connect(string address, int zoom)
        {
            var form = new Form1();
            form.Show();
            Find<TextBox>(form, "destinationTextbox").Text = address;
            Find<NumericUpDown>(form, "zoomUpDown").Value = zoom;
            // The click starts loading. Tiles arrive later and need message pumping, while a
            // failure message box appears during this call, which is why two tests wrap Connect in
            // CloseMessageBox.
            Find<Button>(form, "connectButton").PerformClick();
            return form;
        }

        [Fact]
        public void ConnectingLoadsEveryTileOfTheGrid()
        {
            using (Form1 form = Connect(StartServer("obce.xml"), 1))
            {
                Label loaded = Find<Label>(form, "loadedSoFarLabel");
                // At zoom 1 the grid is 6 by 4 tiles, so the loaded-count label reaching 24 marks
                // the end of loading.
                PumpUntil(() => loaded.Text == "24");

                Control container = MapContainer(form);
                // 6 × 256 = 1536 wide and 4 × 256 = 1024 high. The tiles are expected row by row,
                // with x changing fastest.
                Assert.Equal(new System.Drawing.Size(1536, 1024), container.Size);
                var tiles = container.Controls.Cast<PictureBox>().ToList();
                var expected = from y in Enumerable.Range(0, 4) from x in Enumerable.Range(0, 6) select new System.Drawing.Point(x * 256, y * 256);
                Assert.Equal(expected, tiles.Select(t => t.Location));
                Assert.All(tiles, t => Assert.True(t.Image != null && t.Image != t.InitialImage));
                Assert.Equal("24", loaded.Text);
                Assert.Equal("24", Find<Label>(form, "totalLoadNumLabel").Text);
                Assert.Equal(24, Find<ProgressBar>(form, "loadingProgressBar").Value);
                Assert.True(Find<GroupBox>(form, "jumpingGroupbox").Enabled);
                // The jump maxima are the last column and row indices, 5 and 3.
                Assert.Equal(5, Find<NumericUpDown>(form, "skokXUpDown").Maximum);
                Assert.Equal(3, Find<NumericUpDown>(form, "skokYUpDown").Maximum);
                Assert.Contains("Františkovy Lázně", Find<ComboBox>(form, "obceCombobox").Items.Cast<string>());

                // Connecting again, with one more click while the grid is built, replaces the tiles once.
                Button connect = Find<Button>(form, "connectButton");
                // BeginInvoke queues a second click, which runs during the next pump while the
                // direct click's grid is being built. All 24 old tiles must end up disposed, with
                // only one new set of 24 left.
                form.BeginInvoke(new Action(connect.PerformClick));
                connect.PerformClick();
                PumpUntil(() => loaded.Text == "24");
                Assert.All(tiles, t => Assert.True(t.IsDisposed));
                Assert.Equal(24, container.Controls.Count);

                // The largest zoom's grid still fits a window, at most 32767 pixels wide.
                var zoom = Find<NumericUpDown>(form, "zoomUpDown");
                zoom.Value = zoom.Maximum;
                // The upper bound is short.MaxValue, 32767. For example, a multiplier of 42 gives
                // 32256 and passes, while 43 gives 33024 and fails.
                Assert.InRange(3 * 256 * form.GetZoomMultiplier(), 1, short.MaxValue);
            }
        }

        [Fact]
        public void AMunicipalityWithABadCoordinateIsReportedAndSkipped()
        {
            string address = StartServer("obce-chybna.xml");
            Form1 form = null;
            // The box appears during Connect, so form is assigned inside the lambda and disposed
            // afterwards.
            string message = CloseMessageBox(() => form = Connect(address, 0));
            using (form)
            {
                Assert.StartsWith("Některou z obcí se nepodařilo načíst - řádek 4.", message);
                // The entry that cannot be read is skipped, and the remaining municipalities keep
                // their order in the combo box.
                Assert.Equal(new[] { "Cheb", "Sokolov" }, Find<ComboBox>(form, "obceCombobox").Items.Cast<string>());
            }
        }

        [Fact]
        public void AnUnreachableServerIsReportedAndTheGridStaysUsable()
        {
            Form1 form = null;
            // A port that was freed just before has no listener, so fetching the list fails. The
            // grid controls must still be enabled.
            string message = CloseMessageBox(() => form = Connect("127.0.0.1:" + FreePort(), 0));
            using (form)
            {
                Assert.StartsWith("Seznam obcí se nepodařilo načíst.", message);
                Assert.True(Find<GroupBox>(form, "jumpingGroupbox").Enabled);
                Assert.True(Find<Button>(form, "connectButton").Enabled);
            }
        }

        [Fact]
        public void HoveringATileShowsItsCoordinates()
        {
            using (Form1 form = Connect(StartServer("obce.xml"), 0))
            {
                // At zoom 0 the point (600,300) lies in column 600/256 = 2 and row 300/256 = 1,
                // which the label shows as x,y.
                Control tile = MapContainer(form).GetChildAtPoint(new System.Drawing.Point(600, 300));
                Raise(tile, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal("2,1", Find<Label>(form, "lastCoordinateLbl").Text);
            }
        }

        [Fact]
        public void HopCentresTheChosenTile()
        {
            using (Form1 form = Connect(StartServer("obce.xml"), 0))
            {
                Find<NumericUpDown>(form, "skokXUpDown").Value = 2;
                Find<NumericUpDown>(form, "skokYUpDown").Value = 1;
                Find<Button>(form, "jumpToCoordinatesBtn").PerformClick();

                Panel canvas = Find<Panel>(form, "mapCanvas");
                // Tile (2,1) has its corner at (512,256) in the container. Subtracting that corner
                // and adding half the canvas minus half a tile puts the tile's centre at the
                // canvas centre. For example, an 800×600 canvas gives (-240,-84).
                Assert.Equal(new System.Drawing.Point(-512 + canvas.Width / 2 - 128, -256 + canvas.Height / 2 - 128), MapContainer(form).Location);
            }
        }
    }
}
