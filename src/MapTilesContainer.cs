/*
 * Holds the map as a grid of 256-pixel PictureBox tiles: AddTile creates each tile with its
 * address and grid position in a TagData tag, and LoadTiles later starts every download
 * asynchronously. Finished loads advance the form's counter and progress bar, hovering a tile
 * shows its column and row, and presses and releases on tiles are re-raised as the container's own
 * mouse events so dragging works over the images. The handlers reach the form as Parent.Parent, so
 * the container must sit in a control placed directly on Form1; any exception in them is ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cesticky
{
    class MapTilesContainer : Panel
    {

        public void AddTile(int x, int y, Uri address)
        {
            var pb = new PictureBox();
            pb.Width = pb.Height = 256;
            pb.Location = new Point(x * pb.Width, y * pb.Height);
            pb.InitialImage = Properties.Resources.loading; 
            pb.MouseUp += new MouseEventHandler(pb_MouseUp);
            pb.MouseDown += new MouseEventHandler(pb_MouseDown);
            pb.MouseEnter += new EventHandler(pb_MouseEnter);
            pb.LoadCompleted += new AsyncCompletedEventHandler(pb_LoadCompleted);
            pb.Tag = new TagData(address.ToString(), x, y);

            this.Controls.Add(pb);
        }

        void pb_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Form1 owner = (Form1)this.Parent.Parent;
                PictureBox p = (PictureBox)sender;
                TagData data = (TagData)p.Tag;
                owner.lastCoordinateLbl.Text = data.X +"," + data.Y ;
            }
            catch { }
        }

        public void LoadTiles()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is PictureBox)
                {
                    PictureBox p = (PictureBox)ctrl;
                    TagData data = (TagData)p.Tag;
                    p.LoadAsync(data.Source);
                }
               
            }
        }

        void pb_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                Form1 owner = (Form1)this.Parent.Parent;
                // Counts from the label text, which Form1 sets to 0 before LoadTiles; e.Error is
                // not checked, so failed loads are counted too.
                int curValue = int.Parse(owner.loadedSoFarLabel.Text)+1;
                owner.loadedSoFarLabel.Text = "" + curValue;
                owner.loadingProgressBar.Value = curValue;
            }
            catch { }
        }

        void pb_MouseDown(object sender, MouseEventArgs e)
        {
            // when clicking on map itself - forward to it event
            this.OnMouseDown(e);

        }

        void pb_MouseUp(object sender, MouseEventArgs e)
        {
            // when clicking on map itself - forward to it event
            this.OnMouseUp(e);
        }
    }

    class TagData
    {
        public string Source;
        public int X;
        public int Y;
        public TagData(string src, int x, int y)
        {
            Source = src;
            X = x;
            Y = y;
        }
    }
}
