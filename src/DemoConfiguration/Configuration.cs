using System;

namespace Demo
{
	// What a demo is run with: the window's size, fullscreen, and the timeline's units per second

	public class Configuration
	{
		public int Width;
		public int Height;
		public bool Fullscreen;
		public int Timing_Rate = 1000000;
	}
}
