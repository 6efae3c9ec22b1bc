using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Demo;
using Xunit;

namespace Demo.Tests
{
	// The rules that the jobs rest on: the engine's frame loop, the timeline's units, the nest's bounds, the arm's reach
	public class RuleTests
	{
		/// <summary>
		/// On the third frame it presses Escape through OnKeyDown, so a loop that stops on Escape
		/// renders exactly three frames.
		/// </summary>
		class RecordingDemo : Demo
		{
			public int Runs, Frames, Kills;

			public override void Run ( ) { this.Runs++; }

			public override void Render ( Timeline timeline )
			{
				if ( ++this.Frames == 3 )
					typeof ( Control ).GetMethod ( "OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance )
						.Invoke ( this.Engine, new object[] { new KeyEventArgs ( Keys.Escape ) } );
			}

			public override bool Kill ( ) { this.Kills++; return true; }
		}

		// read back the GL state that the engine sets up (Mesa's libGL, where the program's gl calls go)
		[DllImport ( "libGL.so.1" )]
		static extern void glGetDoublev ( uint name, double[] values );
		[DllImport ( "libGL.so.1" )]
		static extern void glGetIntegerv ( uint name, int[] values );

		[Fact]
		public void EngineRendersUntilEscapeThenKillsTheDemo ( )
		{
			RecordingDemo demo = new RecordingDemo ( );
			demo.Configuration.Width = 320;
			demo.Configuration.Height = 240;

			Engine engine = new Engine ( demo );
			engine.Init ( );

			// the perspective that Init sets up sorts depth: a nearer point lies in front of a farther one
			double[] projection = new double[16];
			glGetDoublev ( OpenGL.GL_PROJECTION_MATRIX, projection );
			// Elements 10 and 14 are the z row of the column-major matrix; with w equal to the
			// distance, depth at 2 must come out below depth at 100.
			Assert.True ( ( projection[10] * -2 + projection[14] ) / 2 < ( projection[10] * -100 + projection[14] ) / 100 );

			// a resized window is drawn over its whole client area
			int[] viewport = new int[4];
			// Setting ClientSize resizes at once, so the viewport can be read right after.
			engine.ClientSize = new System.Drawing.Size ( 400, 300 );
			glGetIntegerv ( OpenGL.GL_VIEWPORT, viewport );
			Assert.Equal ( new[] { 0, 0, 400, 300 }, viewport );

			engine.Run ( );

			Assert.Equal ( 1, demo.Runs );
			Assert.Equal ( 3, demo.Frames );
			Assert.Equal ( 1, demo.Kills );
		}

		[Fact]
		public void TimelineGivesTheTimeSinceTheLastFrameInMicroseconds ( )
		{
			Timeline timeline = new Timeline ( );
			timeline.TimingRate = new Configuration ( ).Timing_Rate;

			Stopwatch clock = Stopwatch.StartNew ( );
			timeline.IncreaseFrame ( );
			Thread.Sleep ( 100 );
			timeline.IncreaseFrame ( );
			// The clock spans both frames, so it bounds the delta from above; ticks times
			// 1,000,000 over Frequency gives microseconds.
			float around = (float)( (double)clock.ElapsedTicks * 1000000 / Stopwatch.Frequency );

			// 100,000 µs is the 100 ms sleep.
			Assert.InRange ( timeline.FrameDelta, 100000, around );
			Assert.Equal ( 2, timeline.Frame );
		}

		[Fact]
		public void NestKeepsItsFliesInsideAndASwatReplacesEachFlyHitAndAddsOne ( )
		{
			// a and b sit outside the bounds, where no spawned fly (x at most 0.892) can land in the swat's range
			Nest nest = new Nest ( 0.1f, 0.1f, 0.9f, 0.9f );
			// The click (0.98, 0.93) is 0.036 from a and from b, and 0.22 from c.
			Fly a = new Fly ( 0.95f, 0.95f, 9, 10 ), b = new Fly ( 1.0f, 0.9f, 11, 12 ), c = new Fly ( 0.8f, 0.8f, 13, 14 );
			nest.Add ( a );
			nest.Add ( b );
			nest.Add ( c );
			ArrayList flies = ProgramTests.Field<ArrayList> ( nest, "flies" );

			Assert.True ( nest.Kill ( 0.98f, 0.93f ) );
			// Three flies, two hit: 1 left + 2 replacements + 1 added = 5.
			Assert.Equal ( 5, flies.Count );
			Assert.DoesNotContain ( a, flies.ToArray ( ) );
			Assert.DoesNotContain ( b, flies.ToArray ( ) );
			Assert.Same ( c, flies[2] );

			// 10,000,000 µs is ten seconds of flight.
			nest.Animate ( 10000000 );
			foreach ( Fly fly in flies )
			{
				Assert.InRange ( fly.x, 0.1f, 0.9f );
				Assert.InRange ( fly.y, 0.1f, 0.9f );
			}
		}

		[Fact]
		public void ArmBendsItsElbowUpStretchesBeyondReachAndStaysTooCloseToTheShoulder ( )
		{
			ArmCalc arm = new ArmCalc ( 0, 0, 0.6f, 0.4f );
			armPart upper = new armPart ( 0.6f ), fore = new armPart ( 0.4f );

			// of the two elbows that reach the pointer, the upper one, on either side of the shoulder
			arm.calcArmParts ( 0.8f, 0, upper, fore );
			// Elbow for (0.8, 0): x = (0.64 + 0.36 - 0.16) / 1.6 = 0.525, y = √(0.36 - 0.2756) ≈
			// 0.290.
			Assert.Equal ( 0.525, fore.posX, 3 );
			Assert.Equal ( 0.290, fore.posY, 3 );
			arm.calcArmParts ( -0.8f, 0, upper, fore );
			Assert.Equal ( -0.525, fore.posX, 3 );
			Assert.Equal ( 0.290, fore.posY, 3 );

			// beyond its reach the arm stretches straight towards the pointer
			arm.calcArmParts ( 2, 2, upper, fore );
			// (2, 2) lies 2.83 away, beyond 0.6 + 0.4, so the elbow sits 0.6 along 45°.
			Assert.Equal ( 0.6 / Math.Sqrt ( 2 ), fore.posX, 0.002 );
			Assert.Equal ( 0.6 / Math.Sqrt ( 2 ), fore.posY, 0.002 );
			Assert.Equal ( 45, upper.angle, 0.5 );
			Assert.Equal ( 45, fore.angle, 0.5 );

			// too close to the shoulder it stays as it was
			double x = fore.posX, angle = upper.angle;
			// 0.1 is inside 0.6 - 0.4 = 0.2, where no elbow reaches.
			arm.calcArmParts ( 0.1f, 0, upper, fore );
			Assert.Equal ( angle, upper.angle );
			Assert.Equal ( x, fore.posX );
		}
	}
}
