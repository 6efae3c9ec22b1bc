using System;
using System.Diagnostics;

namespace Demo
{
	// Counts the frames and measures the real time between them, in 1/TimingRate second

	public class Timeline
	{
		public int TimingRate;
		public long Frame;
		public float FrameDelta;

		private Stopwatch clock = Stopwatch.StartNew ( );
		private long last_ticks;

		public void IncreaseFrame ( )
		{
			long ticks = this.clock.ElapsedTicks;

			this.FrameDelta = (float)( (double)( ticks - this.last_ticks ) * this.TimingRate / Stopwatch.Frequency );
			this.last_ticks = ticks;
			this.Frame++;
		}
	}
}
