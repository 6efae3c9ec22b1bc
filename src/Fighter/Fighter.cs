using System;
using System.IO;
using System.Windows.Forms;

namespace Demo
{
	// The fly-swatting demo: flies buzz in the nest, an arm follows the mouse, a click swats

	public class Fighter : Demo
	{
		public override void Run ( )
		{
			string art = Path.Combine ( AppDomain.CurrentDomain.BaseDirectory, "art" );

			// Textures 9 to 14 come from art/9.png to art/14.png and are loaded under those
			// numbers as ids.
			for ( uint texture = 9; texture <= 14; texture++ )
				OpenGL.LoadTexture ( texture, Path.Combine ( art, texture + ".png" ) );

			for ( int i = 0; i < 10; i++ )
				this.nest.Add ( this.nest.Spawn ( ) );

			this.Engine.MouseMove += new MouseEventHandler ( this.Engine_MouseMove );
			this.Engine.MouseDown += new MouseEventHandler ( this.Engine_MouseDown );
		}

		public override void Render ( Timeline timeline )
		{
			OpenGL.glClear ( OpenGL.AttribMask.COLOR_BUFFER_BIT | OpenGL.AttribMask.DEPTH_BUFFER_BIT );
			OpenGL.Ortho ( 0, 1, 1, 0 );

			this.nest.Animate ( timeline.FrameDelta );
			this.nest.Draw ( );

			// This must run before drawing: it sets the forearm's position, the elbow, which the
			// upper arm is drawn to.
			this.arm.calcArmParts ( this.mouse_x, this.mouse_y, this.upper_arm, this.forearm );
			this.upper_arm.Draw ( this.forearm.posX, this.forearm.posY );
			this.forearm.Draw ( this.mouse_x, this.mouse_y );

			OpenGL.Perspective ( );
		}

		public override bool Kill ( )
		{
			return true;
		}

		// the pointer in nest units: 0 to 1 across the window, y up
		private void Engine_MouseMove ( object sender, MouseEventArgs e )
		{
			// Example: pointer (200, 150) in an 800x600 client area gives (0.25, 0.75).
			this.mouse_x = (float)e.X / this.Engine.ClientSize.Width;
			this.mouse_y = 1 - (float)e.Y / this.Engine.ClientSize.Height;
		}

		private void Engine_MouseDown ( object sender, MouseEventArgs e )
		{
			// The position is refreshed first, so a click with no move before it swats where it
			// lands.
			this.Engine_MouseMove ( sender, e );
			this.nest.Kill ( this.mouse_x, this.mouse_y );
		}

		private Nest nest = new Nest ( 0.05f, 0.05f, 0.95f, 0.95f );

		// the shoulder below the middle of the window: the arm reaches every corner
		private ArmCalc arm = new ArmCalc ( 0.5f, -0.2f, 0.7f, 0.7f );
		/// <summary>
		/// Both lengths match ArmCalc's 0.7 and 0.7: reach 1.4, against 1.3 from the shoulder to a
		/// top corner (0.5 across, 1.2 up).
		/// </summary>
		private armPart upper_arm = new armPart ( 0.7f );
		private armPart forearm = new armPart ( 0.7f );

		private float mouse_x = 0.5f;
		private float mouse_y = 0.5f;
	}
}
