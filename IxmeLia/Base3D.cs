using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
	/// <summary>
	/// The picture box the mode-shape view draws in through Direct3D. It holds the device, has
	/// ViewModes draw the scene when painted, and turns the view while the mouse is dragged.
	/// </summary>
	public class Base3D : PictureBox
	{
		public IxmeLiaViewModes ViewModes;
		private Device device = new Device();
		private double Horiz, Vert; //view turns, 4000 steps a full turn
		private Point Last;
		// Mode colours, reused from the start past the last one.
		private static readonly System.Drawing.Color[] Colors = { System.Drawing.Color.Blue, System.Drawing.Color.Green,
			System.Drawing.Color.Magenta, System.Drawing.Color.DarkOrange, System.Drawing.Color.Cyan, System.Drawing.Color.Brown };

		/// <summary>
		/// Sets the colour drawing goes on in.
		/// </summary>
		public void Color(int A, int R, int G, int B)
		{
			Material m = new Material();
			m.Diffuse = m.Ambient = System.Drawing.Color.FromArgb(A, R, G, B);
			device.Material = m;
		}

		/// <summary>
		/// Sets the colour of mode index.
		/// </summary>
		public void Color(int index)
		{
			System.Drawing.Color c = Colors[index % Colors.Length];
			Color(255, c.R, c.G, c.B);
		}

		/// <summary>
		/// Width (the glyph advances added up) and height (the tallest glyph) of a text mesh.
		/// </summary>
		public void ComputeMeshBounds(GlyphMetricsFloat[] metrics, out float width, out float height)
		{
			width = 0;
			height = 0;
			foreach (GlyphMetricsFloat g in metrics) {
				width += g.CellIncX;
				if (g.BlackBoxY > height) height = g.BlackBoxY;
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			if (ViewModes != null) ViewModes.Draw3D(device, Horiz, Vert);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Last = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button != MouseButtons.Left) return;
			// One pixel is one step, so a drag of 1000 pixels turns the view 90°.
			Horiz += e.X - Last.X;
			Vert += e.Y - Last.Y;
			Last = e.Location;
			Invalidate();
		}
	}
}
