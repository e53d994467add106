/*
 * Hosts the tile-map viewer: the form builds a grid of map tiles from a server address typed
 * without a scheme, lets the user drag the grid or jump to a tile, and reads a list of
 * municipalities from the same server. On load it puts a MapTilesContainer inside mapCanvas and
 * wires its mouse events to the drag handlers. Connecting clears the container, adds 3·2^zoom by
 * 2·2^zoom tiles, starts their asynchronous loads, bounds the jump controls to the grid and reads
 * obce.xml. The tiles report download progress back through the public labels and progress bar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cesticky.Properties;
using System.Xml;

namespace Cesticky
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created in Form1_Load, so connecting relies on the form having loaded; dragging and
        /// jumping work by moving it inside mapCanvas.
        /// </summary>
        MapTilesContainer mapBorder;
        private List<Obec> Obce = new List<Obec>();


        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pointer position at the last mouse-down on the container; (-1,-1) until the first press.
        /// </summary>
        Point dragStart = new Point(-1,-1);

        private void destinationTextbox_Leave(object sender, EventArgs e)
        {
            // Only checks that the text forms a valid URI once the scheme is prepended; the parsed
            // value is discarded.
            try
            {
                var uri = new Uri("http://" + destinationTextbox.Text);
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Zadaná adresa serveru není ve správném tvaru. Neprefixujte ji prosím s http://.\nChyba: " + ex.Message);
                // Refocusing and selecting the text keeps the user on the field until it is
                // corrected.
                destinationTextbox.Focus();
                destinationTextbox.SelectAll();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void mapBorder_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = e.Location;
        }

        private void mapBorder_MouseUp(object sender, MouseEventArgs e)
        {
            // Both branches add the pointer's movement to the container's position: pressing at
            // (100,50) and releasing at (160,30) moves it 60 right and 20 up. Only the net
            // displacement counts; nothing moves while the button is held.
            int x = 0;
            if (e.Location.X > dragStart.X)
            {
                x = mapBorder.Location.X + (e.Location.X - dragStart.X);
            }
            else
            {
                x = mapBorder.Location.X - Math.Abs(e.Location.X - dragStart.X);
            }

            int y = 0;
            if (e.Location.Y > dragStart.Y)
            {
                y = mapBorder.Location.Y + (e.Location.Y - dragStart.Y);
            }
            else
            {
                y = mapBorder.Location.Y - Math.Abs(e.Location.Y - dragStart.Y);
            }
            mapBorder.Location = new Point(x, y); // souradnice mapy
        }

        private void mapBorder_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            mapBorder = new MapTilesContainer();
            mapBorder.Location = new Point(0, 0);
            mapBorder.Size = new Size(1, 1);
            mapBorder.BackColor = Color.White;
            mapBorder.MouseUp += new MouseEventHandler(this.mapBorder_MouseUp);
            mapBorder.MouseDown += new MouseEventHandler(this.mapBorder_MouseDown);
            mapBorder.MouseMove += new MouseEventHandler(this.mapBorder_MouseMove);
            // mapCanvas sits directly on the form, which is what lets the container reach this
            // form through Parent.Parent.
            mapCanvas.Controls.Add(mapBorder);
        }

        /// <summary>
        /// Zoom is limited to 0..5 by the designer, so this returns 1..32; zoom 3 gives 8. At zoom
        /// 5 the grid is 6144 tiles and 24576 pixels wide; zoom 6 passes the window size limit
        /// of 32767 pixels and the Windows limit of 10000 window handles.
        /// </summary>
        public int GetZoomMultiplier()
        {
            return (int)Math.Pow(2, (int)zoomUpDown.Value); // 2^X
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            // Iterating a copy lets each disposal alter the Controls collection without disturbing
            // the loop.
            foreach (Control ctrl in mapBorder.Controls.Cast<Control>().ToList())
            {
                ctrl.Dispose();
            }
            mapBorder.Controls.Clear();

            // DoEvents below can process clicks mid-build, so jumping and connecting stay off until
            // the grid is complete.
            jumpingGroupbox.Enabled = false;
            connectButton.Enabled = false;

            int multiplier = GetZoomMultiplier();
            // Zoom 3 gives 24 by 16 tiles, 384 requests and a 6144 by 4096 pixel container.
            int xRequests = (3 * multiplier);
            int yRequests = (2 * multiplier);
            int totalRequests = xRequests * yRequests;
            mapBorder.Width = xRequests * 256;
            mapBorder.Height = yRequests * 256;

            int loadedTilesCount = 0;

            // The bar is refreshed every tenth of the total: for 384 tiles every 38, so it stops
            // at 380. At zoom 0 the total is 6, percents is 0 and the threshold stays 0, so every
            // tile refreshes it.
            int percents = (int)Math.Floor((double)totalRequests / 10);
            int itemsForPercent = percents;

            loadingProgressBar.Maximum = totalRequests;

            loadedSoFarLabel.Text = "generuji formulář..";
         
            for (var y = 0; y < yRequests; y++)
            {
                for (var x = 0; x < xRequests; x++)
                {
                    // URL is server/zoom/column/row.jpg with a trailing slash trimmed from the
                    // address; nothing is fetched yet.
                    mapBorder.AddTile(x, y, new Uri("http://" + destinationTextbox.Text.TrimEnd('/') + "/" + zoomUpDown.Value + "/" + x + "/" + y + ".jpg"));
                    loadedTilesCount++; // pokud xcislo x 10 je rovno loadedTilesCount posunu progress bar o 10 hodnot
                    if (loadedTilesCount >= itemsForPercent)
                    {
                        loadingProgressBar.Value = loadedTilesCount;
                        itemsForPercent += percents;
                        Application.DoEvents();
                    }
                }
            }

            // Each finished tile load parses this text and adds one, so it must restart at 0
            // before the downloads begin.
            loadedSoFarLabel.Text = "0";
            totalLoadNumLabel.Text = "" + totalRequests;
            loadingProgressBar.Maximum = totalRequests;
            mapBorder.LoadTiles();

            // skok menu
            skokXUpDown.Maximum = xRequests - 1;
            // Jump range is column 0..xRequests-1 and row 0..yRequests-1; the clamp below keeps
            // earlier values inside a smaller grid after zooming out.
            skokYUpDown.Maximum = yRequests - 1;

            if (skokXUpDown.Value > skokXUpDown.Maximum)
            {
                skokXUpDown.Value = skokXUpDown.Maximum;
            }
            if (skokYUpDown.Value > skokYUpDown.Maximum)
            {
                skokYUpDown.Value = skokYUpDown.Maximum;
            }

            LoadObce();

            jumpingGroupbox.Enabled = true;
            connectButton.Enabled = true;

        }

        private void jumpToCoordinatesBtn_Click(object sender, EventArgs e)
        {
            // Tile (2,1) on a 620x452 canvas gives x=512, y=256, halves 310 and 226, and location
            // (-330,-158), so the tile centre (512+128-330 = 310) lands at the canvas centre; 128
            // is half a tile.
            int x = (int)skokXUpDown.Value * 256;
            int y = (int)skokYUpDown.Value * 256;

            int containerXHalf = mapCanvas.Width / 2; // half point of container
            int containerYHalf = mapCanvas.Height / 2;


            mapBorder.Location = new Point(-x+containerXHalf-128, -y+containerYHalf-128);
        }

        public void LoadObce()
        {
            obceCombobox.Items.Clear();
            XmlTextReader obce = new XmlTextReader("http://" + destinationTextbox.Text.TrimEnd('/') + "/obce.xml");
            obce.DtdProcessing = DtdProcessing.Ignore;
            // A fresh list on each call drops municipalities from a previous server.
            Obce = new List<Obec>();

            // An unreachable server or a malformed list is reported; the municipalities read so far
            // stay, and the connect completes.
            try
            {
                while (obce.Read())
                {
                    if (obce.IsStartElement("obec"))
                    {
                        try
                        {
                            // Attributes are read by position, not name: name, then two long
                            // coordinates. A bad value throws before either add, so the list and
                            // the combo box stay in step item for item.
                            Obce.Add(new Obec(
                                obce.GetAttribute(0),
                                long.Parse(obce.GetAttribute(1)),
                                long.Parse(obce.GetAttribute(2))));

                            obceCombobox.Items.Add(obce.GetAttribute(0));

                        }
                        catch(Exception ex)
                        {
                            // The faulty element is reported with its line number and skipped;
                            // reading goes on.
                            MessageBox.Show("Některou z obcí se nepodařilo načíst - řádek " + obce.LineNumber + ".\n" + ex.Message);
                        }
                    }

                

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Seznam obcí se nepodařilo načíst.\n" + ex.Message);
            }
            finally
            {
                obce.Close();
            }



        }

        public class Obec
        {
            public string Name;
            public long MaxZoomX;
            public long MaxZoomY;
            public long RealX;
            public long RealY;
            public long RelativeX;
            public long RelativeY;

            /// <summary>
            /// Integer arithmetic throughout: for x = 1000, RealX = 1000/9*2 = 222, MaxZoomX =
            /// 1000/256 = 3 and RelativeX = 1000 % 256 = 232, the tile index and offset within a
            /// 256-pixel tile.
            /// </summary>
            public Obec(string name, long x, long y)
            {
                // max zoom of image 9
                    RealX = x / 9 * 2;
                    RealY = y / 9 * 2;
                    MaxZoomX = x / 256;
                    MaxZoomY = y / 256;

                    RelativeX = x % 256;
                    RelativeY = y % 256;

                    Name = name;
            }

            public Point GetPoint(int zoom)
            {
                long X = RealX / 393216;
                long Y = RealY / 262144;

                long X2 = X * 3 * (long)Math.Pow(2, zoom) * 256;
                long Y2 = Y * 2 * (long)Math.Pow(2, zoom) * 256;

                Debug.WriteLine("{0}, {1}", X2, Y2);


                return Point.Empty;
            }

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            
        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            var xx = Obce.Where(ob => ob.Name.Contains("Františkovy"));
            foreach (var x in xx)
            {
               int X = (int)(x.RealX / (768 * Math.Pow(2, 9)));
                int Y = (int)(x.RealY / (512 * Math.Pow(2, 9)));

                X *= 2; // position is multiply by 2
                Y *= 2;

                Debug.WriteLine("{0}, {1}", X, Y);
            }
        }

    }
}
