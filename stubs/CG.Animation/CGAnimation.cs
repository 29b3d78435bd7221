// Stand-in for the CG.Animation control, outside code that cannot be had: a box that animates
// while AutoPlay is true. FileName, when set, names the animated image whose frames it shows;
// without one it draws a turning arc.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace CG.Animation
{
    public class CGAnimation : Control
    {
        private readonly Timer timer = new Timer();
        private string fileName;
        private Image image;
        private int frame;

        public CGAnimation()
        {
            DoubleBuffered = true;
            timer.Interval = 100;
            timer.Tick += (sender, e) => { frame++; Invalidate(); };
        }

        public bool AutoPlay
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                image?.Dispose();
                image = File.Exists(value) ? Image.FromFile(value) : null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
            {
                image.SelectActiveFrame(FrameDimension.Time, frame % image.GetFrameCount(FrameDimension.Time));
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            else if (AutoPlay)
            {
                using (Pen pen = new Pen(ForeColor, 4))
                {
                    e.Graphics.DrawArc(pen, 8, 8, Width - 16, Height - 16, frame * 30 % 360, 270);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                image?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
