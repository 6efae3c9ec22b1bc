/*
 * Drives Demo.exe's Main through its own windows. RunMain starts a WinForms timer before calling
 * Main, so each tick runs on Main's message loop and hands every open form to a test's step, which
 * works the launcher's controls or acts on the engine window. Input comes from xdotool or from
 * OnMouseDown called by reflection, and Field reads private state for the checks. The tests share
 * the process's open forms and one display, so they cannot run in parallel.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Demo;
using Xunit;

[assembly: CollectionBehavior ( DisableTestParallelization = true )]

namespace Demo.Tests
{
	// Demo.exe as a user starts it: Main, the launcher, then the Engine with the Fighter demo, under X
	public class ProgramTests
	{
		[Fact]
		public void RunOpensTheDemoWindowedAtTheChosenResolutionAndEscapeEndsIt ( )
		{
			Size size = Size.Empty;
			FormBorderStyle border = FormBorderStyle.None;
			// Keeps later ticks, before the window has closed, from sending Escape again.
			bool escaped = false;

			RunMain ( delegate ( Form form )
			{
				if ( form is DemoMain )
				{
					Assert.Equal ( new[] { "1600x1200", "1280x1024", "1024x768", "800x600" },
						Enumerable.Range ( 1, 4 ).Select ( i => form.Controls["resolution_radiobutton" + i].Text ) );
					( (RadioButton)form.Controls["resolution_radiobutton4"] ).Checked = true;
					( (CheckBox)form.Controls["fullscreen_checkbox"] ).Checked = false;
					( (Button)form.Controls["run_button"] ).PerformClick ( );
				}
				else if ( !escaped )
				{
					// The first tick on the engine window records its client size and border, then
					// points into it and presses Escape.
					size = form.ClientSize;
					border = form.FormBorderStyle;
					escaped = true;
					Xdotool ( "mousemove --window " + form.Handle + " 20 20 key Escape" );
				}
			} );

			Assert.True ( escaped );
			Assert.Equal ( new Size ( 800, 600 ), size );
			Assert.NotEqual ( FormBorderStyle.None, border );
		}

		[Fact]
		public void QuitEndsWithoutTheDemoAndDraggingMovesTheLauncher ( )
		{
			Point start = Point.Empty;
			Point moved = Point.Empty;
			bool engine = false;

			RunMain ( delegate ( Form form )
			{
				if ( !( form is DemoMain ) )
				{
					engine = true;
					form.Close ( );
				}
				else if ( start == Point.Empty )
				{
					start = form.Location;
					// Presses button 1 at (5, 5) in the launcher and drags it by (40, 30); later
					// ticks wait until its location changes.
					Xdotool ( "mousemove --window " + form.Handle + " 5 5 mousedown 1 mousemove_relative -- 40 30 mouseup 1" );
				}
				else if ( form.Location != start )
				{
					moved = form.Location;
					( (Button)form.Controls["quit_button"] ).PerformClick ( );
				}
			} );

			Assert.False ( engine );
			Assert.Equal ( new Point ( start.X + 40, start.Y + 30 ), moved );
		}

		[Fact]
		public void FliesBuzzTheArmFollowsThePointerAndAClickSwats ( )
		{
			Size size = Size.Empty;
			// Starts as Sizable, so the last check fails if the engine window is never seen; stage
			// reaches 3 only after every check has passed.
			FormBorderStyle border = FormBorderStyle.Sizable;
			float[] first = null;
			int stage = 0;

			RunMain ( delegate ( Form form )
			{
				if ( form is DemoMain )
				{
					( (RadioButton)form.Controls["resolution_radiobutton4"] ).Checked = true;
					( (Button)form.Controls["run_button"] ).PerformClick ( );
					return;
				}
				Fighter fighter = Field<Fighter> ( form, "demo" );
				// The same list object the nest keeps, so the swats made below show up in it.
				ArrayList flies = Field<ArrayList> ( Field<object> ( fighter, "nest" ), "flies" );

				if ( stage == 0 )
				{
					size = form.ClientSize;
					border = form.FormBorderStyle;
					first = Positions ( flies );
					Xdotool ( "mousemove --window " + form.Handle + " 200 150" );
					stage = 1;
					return;
				}
				if ( stage == 1 )
				{
					// a frame after the move has reached the demo
					stage = Field<float> ( fighter, "mouse_x" ) == 0.25f ? 2 : 1;
					return;
				}

				// the pointer at (200, 150) of 800x600 is (0.25, 0.75) in the nest: the hand is there
				armPart upper = Field<armPart> ( fighter, "upper_arm" );
				armPart fore = Field<armPart> ( fighter, "forearm" );
				Assert.Equal ( 0.7, Distance ( fore.posX, fore.posY, 0.25, 0.75 ), 3 );
				Assert.Equal ( 0.7, Distance ( upper.posX, upper.posY, fore.posX, fore.posY ), 3 );
				Assert.NotEqual ( first, Positions ( flies ) );

				// the click lands within 1/600 of fly 0: the flies within 0.06 of it are surely in the swat's 0.07
				Fly fly = (Fly)flies[0];
				Fly[] hit = flies.Cast<Fly> ( ).Where ( f => Math.Abs ( f.x - fly.x ) < 0.06 && Math.Abs ( f.y - fly.y ) < 0.06 ).ToArray ( );
				int count = flies.Count;
				// Converts back to client pixels, x times 800 and y flipped over 600; truncation
				// keeps the click within one pixel of the fly.
				MouseDown ( form, (int)( fly.x * 800 ), (int)( ( 1 - fly.y ) * 600 ) );
				// Each hit fly is gone, and the list grew by at least their number.
				Assert.InRange ( flies.Count, count + hit.Length, int.MaxValue );
				Assert.Empty ( hit.Intersect ( flies.Cast<Fly> ( ) ) );
				count = flies.Count;

				// Scans a 10-pixel grid over 800x600 for the first point more than 0.15 from every
				// fly; a click there must leave the count unchanged.
				Point empty = Enumerable.Range ( 0, 80 * 60 ).Select ( i => new Point ( i % 80 * 10, i / 80 * 10 ) )
					.First ( p => flies.Cast<Fly> ( ).All ( f => Distance ( f.x, f.y, p.X / 800.0, 1 - p.Y / 600.0 ) > 0.15 ) );
				MouseDown ( form, empty.X, empty.Y );
				Assert.Equal ( count, flies.Count );
				stage = 3;
				form.Close ( );
			} );

			Assert.Equal ( 3, stage );
			Assert.Equal ( new Size ( 800, 600 ), size );
			Assert.Equal ( FormBorderStyle.None, border );
		}

		// Runs Demo.exe's Main; while it runs, a timer hands each open form to step, 5 times a second
		internal static void RunMain ( Action<Form> step )
		{
			Exception failure = null;
			Stopwatch clock = Stopwatch.StartNew ( );
			// A WinForms timer fires on this thread's message loop, so ticks come only while Main,
			// invoked below on the same thread, pumps messages.
			Timer timer = new Timer ( );

			timer.Interval = 200;
			timer.Tick += delegate
			{
				// Takes a snapshot, since a step or the catch may close forms during the loop.
				foreach ( Form form in Application.OpenForms.Cast<Form> ( ).ToArray ( ) )
				{
					try
					{
						if ( clock.Elapsed.TotalSeconds > 30 )
							throw new TimeoutException ( "Main still runs after 30 s" );
						step ( form );
					}
					catch ( Exception e )
					{
						// Keeps the first failure and closes the form so Main can return; the
						// failure is rethrown after Main ends.
						failure = failure ?? e;
						form.Close ( );
					}
				}
			};
			timer.Start ( );
			typeof ( DemoMain ).GetMethod ( "Main", BindingFlags.NonPublic | BindingFlags.Static ).Invoke ( null, null );
			timer.Dispose ( );

			if ( failure != null )
				throw failure;
		}

		/// <summary>
		/// Reads a non-public instance field declared on the owner's runtime type.
		/// </summary>
		internal static T Field<T> ( object owner, string name )
		{
			return (T)owner.GetType ( ).GetField ( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue ( owner );
		}

		static void Xdotool ( string arguments )
		{
			// Waits for xdotool to exit, so its input has been sent before the step goes on.
			Process.Start ( "xdotool", arguments ).WaitForExit ( );
		}

		static void MouseDown ( Control control, int x, int y )
		{
			// Calls the protected OnMouseDown so the form's MouseDown handlers run at once, as a
			// single left click at (x, y).
			typeof ( Control ).GetMethod ( "OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance )
				.Invoke ( control, new object[] { new MouseEventArgs ( MouseButtons.Left, 1, x, y, 0 ) } );
		}

		static float[] Positions ( ArrayList flies )
		{
			return flies.Cast<Fly> ( ).SelectMany ( f => new[] { f.x, f.y } ).ToArray ( );
		}

		static double Distance ( double x1, double y1, double x2, double y2 )
		{
			return Math.Sqrt ( ( x1 - x2 ) * ( x1 - x2 ) + ( y1 - y2 ) * ( y1 - y2 ) );
		}
	}
}
