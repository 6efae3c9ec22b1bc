/*
 * Hosts a demo in a Windows Forms window, gives it an OpenGL rendering context and drives a render
 * loop. The constructor links the demo and the engine both ways and sizes the timeline from the
 * demo's configuration. Init must run after construction and before Run: it switches the display
 * mode when fullscreen, shows the window, sets a pixel format and makes a context current. Run
 * renders, swaps and dispatches at most one Windows message per frame until Running is cleared,
 * which closing the window (Escape or otherwise) does while also releasing the context and
 * restoring the display.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using System.Windows.Forms;

namespace Demo
{
	// Defines the Engine which hosts a Demo

	public class Engine : System.Windows.Forms.Form
	{
		/*************************************************************************
		*
		* The Constructor.
		*
		*************************************************************************/


		public Engine(Demo demo)
		{
			this.demo = demo;
			// Gives the demo a reference back to this engine.
			this.demo.Engine = this;

			this.timeline = new Timeline();


			// Render advances this timeline by one frame per call, so the configured rate governs
			// how frame counts map to time.
			this.timeline.TimingRate = demo.Configuration.Timing_Rate;

			// These start at the configured size; OnResize later overwrites them with the window's
			// outer Size.
			this.WindowWidth = demo.Configuration.Width;
			this.WindowHeight = demo.Configuration.Height;

			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Engine));
			this.SuspendLayout();
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(292, 271);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Window";
			this.Text = "Demo";
			this.ResumeLayout(false);
		}

		public void Init ( )
		{
			if ( this.demo.Configuration.Fullscreen )
			{
				this.FormBorderStyle = FormBorderStyle.None;
				// The mode is switched before Show so the borderless window at (0,0) covers the
				// whole new screen.
				User.ChangeResolution ( this.demo.Configuration.Width, this.demo.Configuration.Height );
				User.ShowCursor ( false );
			}

			this.Show ( );

			// set after Show ( ): Mono replaces a size set before it with the autoscaled one
			this.ClientSize = new Size ( this.demo.Configuration.Width, this.demo.Configuration.Height );
			if ( this.demo.Configuration.Fullscreen )
				this.Location = new Point ( 0, 0 );

			// Reading Handle ensures the native window exists; its device context is needed both
			// for the pixel format and for every buffer swap.
			this.m_hWnd = this.Handle;
			this.m_hDc = User.GetDC ( this.m_hWnd );

			OpenGL.PIXELFORMATDESCRIPTOR pfd = new OpenGL.PIXELFORMATDESCRIPTOR ( );
			// Windows expects nSize to match the marshalled structure size.
			pfd.nSize = (short)System.Runtime.InteropServices.Marshal.SizeOf ( pfd );
			pfd.nVersion = 1;
			// Requests a double-buffered RGBA window surface with 24-bit colour and a 16-bit depth
			// buffer.
			pfd.dwFlags = OpenGL.PFD_DRAW_TO_WINDOW | OpenGL.PFD_SUPPORT_OPENGL | OpenGL.PFD_DOUBLEBUFFER;
			pfd.iPixelType = OpenGL.PFD_TYPE_RGBA;
			pfd.cColorBits = 24;
			pfd.cDepthBits = 16;
			pfd.iLayerType = OpenGL.PFD_MAIN_PLANE;

			// ChoosePixelFormat returns the closest supported match, and a window's pixel format
			// can be set only once.
			if ( !OpenGL.SetPixelFormat ( this.m_hDc, OpenGL.ChoosePixelFormat ( this.m_hDc, ref pfd ), ref pfd ) )
				throw new Exception ( "No OpenGL pixel format for the window" );

			this.m_hRC = OpenGL.wglCreateContext ( this.m_hDc );
			// Every later GL call in Render and Swap depends on this context being current on this
			// thread.
			OpenGL.wglMakeCurrent ( this.m_hDc, this.m_hRC );

			// Resizes that fired during Show ran before any context existed, so the final client
			// size is applied here.
			OpenGL.Resize ( this.ClientSize.Width, this.ClientSize.Height );
		}

		/********************************************************************
		     Overrides called on events from the environment
     *********************************************************************/

		protected override void Dispose( bool disposing )
		{
			// Clearing the flag lets Run's loop end.
			this.Running = false;
			base.Dispose( disposing );
		}


		protected override void OnClosed( System.EventArgs e )
		{
			this.Running = false;
			
			// The GL context is released and deleted before the window goes away, then the demo
			// gets its own Kill call.
			Kill( );

			if ( this.demo.Configuration.Fullscreen ) 
			{
				User.ShowCursor ( true );
				User.ChangeDisplaySettings ( IntPtr.Zero, 0 );	// back to the desktop's own mode
			}
			
			base.OnClosed ( e );
		}
	        
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == System.Windows.Forms.Keys.Escape ) {
				// Close leads to OnClosed, which stops the loop and restores the display.
				Close( );
			}

			base.OnKeyDown(e);
		}
	          
		/***********************************************************************
		     Methods for boring everyday things
     ***********************************************************************/

		protected override void OnResize( EventArgs e )
		{
			Size s = ClientSize;
			OpenGL.Resize( s.Width, s.Height );

			// OpenGL gets ClientSize, but these fields take the outer Size; with no border in
			// fullscreen the two are equal.
			WindowWidth = Size.Width;
			WindowHeight = Size.Height;

			base.OnResize ( e );
		}


		private bool Kill ( )
		{
			OpenGL.wglMakeCurrent		( this.m_hDc, IntPtr.Zero );			// Release The Context
			OpenGL.wglDeleteContext      (this.m_hRC);							// Delete The Context

			// The result is the negation of the demo's Kill result; OnClosed does not use it.
			if ( this.demo.Kill())
				return false;

			return true;
		}


		public void Swap ( )
		{
			OpenGL.glFlush   ( );
			// Presents the back buffer drawn by Render; glFlush first pushes any queued commands.
			OpenGL.wglSwapBuffers ( this.m_hDc );
		}


		public void Run ( )
		{
			// The demo's Run is called once, before the first frame.
			this.demo.Run();
			this.Running = true;

			while ( this.Running ) 
			{
				this.Render ( );
				this.Swap  ( );

				User.WinMessage msg;
				// PeekMessage never blocks, so rendering never waits for input; the close message
				// dispatched here is what ends the loop.
				if ( User.PeekMessage(out msg, 0, 0, 0, User.PM_REMOVE) ) {
					User.TranslateMessage(ref msg);
					User.DispatchMessage(ref msg);
				} 
			}
		}
	       

		public void Render ( )
		{
			// The frame is advanced before the demo reads the timeline, so the first render
			// already sees one frame.
			this.timeline.IncreaseFrame();
			this.demo.Render ( this.timeline );
		}


	        private IntPtr m_hWnd = IntPtr.Zero;								// Holds Our Window Handle
	        private IntPtr m_hDc  = IntPtr.Zero;								// Handle To A Device Context
	        /// <summary>
	        /// Rendering context created in Init and deleted in Kill.
	        /// </summary>
	        private IntPtr m_hRC  = IntPtr.Zero;

		public int WindowWidth;
		public int WindowHeight;

		private bool Running = false;

		private Demo demo;
		private Timeline timeline;
	}
}
