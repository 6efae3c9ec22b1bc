using System;

namespace Demo
{
	// A screen resolution that the launcher offers

	public class Resolution
	{
		public int Width;
		public int Height;

		public Resolution ( int width, int height )
		{
			this.Width = width;
			this.Height = height;
		}

		public override string ToString ( )
		{
			return this.Width + "x" + this.Height;
		}
	}
}
