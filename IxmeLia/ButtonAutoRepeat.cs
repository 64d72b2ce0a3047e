using System;
using System.Windows.Forms;

namespace MM
{
    /// <summary>
    /// A button that repeats its Click while it is held down: every 100 ms after a 400 ms pause,
    /// besides the usual Click on release.
    /// </summary>
    public class ButtonAutoRepeat : Button
    {
        private Timer timer = new Timer();

        public ButtonAutoRepeat()
        {
            timer.Tick += new EventHandler(this.timer_Tick);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            timer.Interval = 400;
            timer.Start();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            timer.Stop();
            base.OnMouseUp(e);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Interval = 100;
            OnClick(EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
