/*
 * Shows a borderless launcher where the user picks one of four resolutions and fullscreen before
 * the demo starts. Main runs the launcher modally, and only when the Run button closed it does it
 * build a Fighter with the chosen size and mode, then Engine.Init and Engine.Run. The launcher
 * paints its own frame of white boxes and lines, while TransparencyKey makes its background colour
 * see-through. Radio buttons and resolutions are paired by array index, and mouse handlers let the
 * window be dragged.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Demo;

namespace Demo
{
	public class DemoMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;

		private System.Windows.Forms.Button run_button;
		private System.Windows.Forms.Button quit_button;
		private System.Windows.Forms.CheckBox fullscreen_checkbox;
		/// <summary>
		/// Set only by the Run button; Main reads it after the launcher closes.
		/// </summary>
		private bool Run = false;
        private bool move = false;
		/// <summary>
		/// Cursor position in client coordinates at mouse-down, used as the drag anchor.
		/// </summary>
		private Point grab;

		private System.Windows.Forms.RadioButton resolution_radiobutton1;
		private System.Windows.Forms.RadioButton resolution_radiobutton2;
		private System.Windows.Forms.RadioButton resolution_radiobutton3;
		private System.Windows.Forms.RadioButton resolution_radiobutton4;
		
		private int demo_width;
		private int demo_height;

		ArrayList image_list = new ArrayList();

		/// <summary>
		/// Starts true to match the initially checked checkbox; CheckedChanged keeps it in sync.
		/// </summary>
		bool Fullscreen = true;


		Font  font = new Font("Century Gothic", 12.0f, FontStyle.Bold );
		Color blue_light = Color.FromArgb( 112,156,181 );
		Color blue_dark = Color.FromArgb( 66,90,104 );

		/// <summary>
		/// Top-left of the options panel; control positions and the painted panel box are offsets
		/// from it.
		/// </summary>
		System.Drawing.Point option_box = new Point(285, 230);

		System.Windows.Forms.RadioButton[] resolution_radiobutton = new RadioButton[4];
		Resolution[] resolution_list = new Resolution[4];

		public DemoMain()
		{
			InitializeComponent();

			// resolution

			this.resolution_radiobutton = new System.Windows.Forms.RadioButton[4];
			// Index i here pairs with resolution_list[i], which run_button_Click relies on.
			this.resolution_radiobutton[0] = this.resolution_radiobutton1;
			this.resolution_radiobutton[1] = this.resolution_radiobutton2;
			this.resolution_radiobutton[2] = this.resolution_radiobutton3;
			this.resolution_radiobutton[3] = this.resolution_radiobutton4;

			for ( int i = 0; i < this.resolution_radiobutton.Length; i++ )
			{
				RadioButton radio = this.resolution_radiobutton[i];

				radio.Width = 110;
				radio.Height = 22;
				radio.ForeColor = this.blue_dark;
				radio.BackColor = Color.White;
				radio.Font = this.font;

				// Buttons stack 22 px apart: i = 2 gives y = 230 + 12 + 44 = 286.
				radio.Location = new Point( option_box.X + 12, option_box.Y + 12 + i * 22 );
			}
			// Must follow filling the array, since it writes each button's text.
			build_resolution_list();
			// Third entry, 1024x768, is the default.
			this.resolution_radiobutton3.Checked = true;

			// fullscreen

			CheckBox checkbox = this.fullscreen_checkbox;

			checkbox.Width = 110;
			checkbox.Height = 22;
			checkbox.ForeColor = this.blue_dark;
			checkbox.BackColor = Color.White;
			checkbox.Font = this.font;

			// y = 230 + 108 = 338, below the last radio button, which ends at 230 + 12 + 66 + 22 =
			// 330.
			checkbox.Location = new Point( option_box.X + 12, option_box.Y + 108 );

			// buttons

			System.Windows.Forms.Button run = this.run_button;
			run.BackColor = Color.White;
			run.ForeColor = this.blue_dark;
			run.Font = this.font;
			run.Location = new Point( option_box.X + 12, option_box.Y + 140 );
			run.FlatStyle = FlatStyle.Flat;

			System.Windows.Forms.Button quit = this.quit_button;
			quit.BackColor = Color.White;
			quit.ForeColor = this.blue_dark;
			quit.Font = this.font;
			// Run sits at x = 297 and Quit at x = 355 on the same row.
			quit.Location = new Point( option_box.X + 70, option_box.Y + 140 );
			quit.FlatStyle = FlatStyle.Flat;

			run.Focus ( );

			// load images

			Assembly asm = Assembly.GetExecutingAssembly ();

			// Order matters: Paint draws image_list[0] as the logo.
			string[] image_files =  { "Demo.selravo_logo.png", "Demo.interface.png" };
			
			foreach ( string image_file in image_files )
			{
				Stream image_stream = asm.GetManifestResourceStream ( image_file );

				if ( image_stream == null )
				{
					MessageBox.Show ( "Resource " + image_file + " not found" );
					Close ( );
				}

				image_list.Add( Bitmap.FromStream ( image_stream ) as Bitmap );
			}
		}

		int DemoWidth
		{
			get{ return this.demo_width; }
			set{ demo_width = value; }
		}


		int DemoHeight
		{
			get{ return this.demo_height; }
			set{ demo_height = value; }
		}

		private void build_resolution_list ( )
		{	
			// Entry i labels and sizes radio button i.
			this.resolution_list = new Resolution[4];

			this.resolution_list[0] = new Resolution ( 1600,1200 );
			this.resolution_list[1] = new Resolution ( 1280,1024 );
			this.resolution_list[2] = new Resolution ( 1024,768 );
			this.resolution_list[3] = new Resolution ( 800,600 );

			for ( int i = 0; i < this.resolution_radiobutton.Length; i++ )
			{
				RadioButton radio = this.resolution_radiobutton[i];

				radio.Text = this.resolution_list[i].ToString();
			}
		}  


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DemoMain));
			this.run_button = new System.Windows.Forms.Button();
			this.fullscreen_checkbox = new System.Windows.Forms.CheckBox();
			this.quit_button = new System.Windows.Forms.Button();
			this.resolution_radiobutton1 = new System.Windows.Forms.RadioButton();
			this.resolution_radiobutton2 = new System.Windows.Forms.RadioButton();
			this.resolution_radiobutton3 = new System.Windows.Forms.RadioButton();
			this.resolution_radiobutton4 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// run_button
			// 
			this.run_button.BackColor = System.Drawing.SystemColors.Window;
			this.run_button.Location = new System.Drawing.Point(400, 368);
			this.run_button.Name = "run_button";
			this.run_button.Size = new System.Drawing.Size(48, 24);
			this.run_button.TabIndex = 6;
			this.run_button.Text = "Run";
			this.run_button.Click += new System.EventHandler(this.run_button_Click);
			// 
			// fullscreen_checkbox
			// 
			this.fullscreen_checkbox.Checked = true;
			this.fullscreen_checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fullscreen_checkbox.Location = new System.Drawing.Point(312, 312);
			this.fullscreen_checkbox.Name = "fullscreen_checkbox";
			this.fullscreen_checkbox.Size = new System.Drawing.Size(80, 16);
			this.fullscreen_checkbox.TabIndex = 5;
			this.fullscreen_checkbox.Text = "Fullscreen";
			this.fullscreen_checkbox.CheckedChanged += new System.EventHandler(this.fullscreen_checkbox_CheckedChanged);
			// 
			// quit_button
			// 
			this.quit_button.BackColor = System.Drawing.SystemColors.Window;
			this.quit_button.Location = new System.Drawing.Point(400, 336);
			this.quit_button.Name = "quit_button";
			this.quit_button.Size = new System.Drawing.Size(48, 24);
			this.quit_button.TabIndex = 7;
			this.quit_button.Text = "Quit";
			this.quit_button.Click += new System.EventHandler(this.quit_button_Click);
			// 
			// resolution_radiobutton1
			// 
			this.resolution_radiobutton1.Location = new System.Drawing.Point(312, 240);
			this.resolution_radiobutton1.Name = "resolution_radiobutton1";
			this.resolution_radiobutton1.Size = new System.Drawing.Size(88, 16);
			this.resolution_radiobutton1.TabIndex = 1;
			// 
			// resolution_radiobutton2
			// 
			this.resolution_radiobutton2.Location = new System.Drawing.Point(312, 256);
			this.resolution_radiobutton2.Name = "resolution_radiobutton2";
			this.resolution_radiobutton2.Size = new System.Drawing.Size(88, 16);
			this.resolution_radiobutton2.TabIndex = 2;
			// 
			// resolution_radiobutton3
			// 
			this.resolution_radiobutton3.Location = new System.Drawing.Point(312, 272);
			this.resolution_radiobutton3.Name = "resolution_radiobutton3";
			this.resolution_radiobutton3.Size = new System.Drawing.Size(88, 16);
			this.resolution_radiobutton3.TabIndex = 3;
			// 
			// resolution_radiobutton4
			// 
			this.resolution_radiobutton4.Location = new System.Drawing.Point(312, 288);
			this.resolution_radiobutton4.Name = "resolution_radiobutton4";
			this.resolution_radiobutton4.Size = new System.Drawing.Size(88, 16);
			this.resolution_radiobutton4.TabIndex = 4;
			// 
			// DemoMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.ClientSize = new System.Drawing.Size(824, 592);
			this.Controls.Add(this.resolution_radiobutton4);
			this.Controls.Add(this.resolution_radiobutton3);
			this.Controls.Add(this.resolution_radiobutton2);
			this.Controls.Add(this.resolution_radiobutton1);
			this.Controls.Add(this.quit_button);
			this.Controls.Add(this.fullscreen_checkbox);
			this.Controls.Add(this.run_button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DemoMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = ".selravo";
			this.TransparencyKey = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DemoMain_MouseDown);
			this.Load += new System.EventHandler(this.DemoMain_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DemoMain_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DemoMain_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DemoMain_MouseMove);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Windows Forms requires a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
        static void Main( ) 
        {
			DemoMain launcher = new DemoMain ( );
			// Blocks until the launcher closes.
			Application.Run ( launcher );

			// Quit or any other close leaves Run false, so nothing starts.
			if ( !launcher.Run )
				return;

			Fighter fighter = new Fighter ( );
			// These hold the size copied from the checked radio button on Run.
			fighter.Configuration.Width = launcher.DemoWidth;
			fighter.Configuration.Height = launcher.DemoHeight;
			fighter.Configuration.Fullscreen = launcher.Fullscreen;

			Engine engine = new Engine ( fighter );
			// Init creates the GL context that Run's rendering needs.
			engine.Init();
			engine.Run();
		}

		private void DemoMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;

			System.Drawing.Bitmap b = (Bitmap)image_list[0];
			g.DrawImage ( b, 101, 101 );

			// Panel spans 130 x 175, from (285, 230) to (415, 405).
			DrawBox ( g, option_box.X, option_box.Y, 130, 175 );

			DrawLine ( g, 207, 40, 207, 87 );
			
			DrawLine ( g, 25, 87, 755, 87 );

			// A box top at y = 80 plus 7 centres the line at y = 87 through these 15 px boxes.
			DrawBox ( g, 20, 80, 15, 15 );
			DrawBox ( g, 750, 80, 15, 15 );
			DrawBox ( g, 200, 30, 15, 15 );

			// y = option_box.Y + 7 = 237 runs through the middle of the boxes at option_box.Y.
			DrawLine ( g, 425, option_box.Y + 7, 705, option_box.Y + 7 );

			DrawBox ( g, 420, option_box.Y, 15, 15 );
			DrawBox ( g, 700, option_box.Y, 15, 15 );

			DrawLine ( g, 35, option_box.Y + 7, 280, option_box.Y + 7 );

			DrawBox ( g, 30, option_box.Y, 15, 15 );
			DrawBox ( g, 2, option_box.Y, 15, 15 );
		}
	
		void DrawBox ( Graphics g, int x, int y, int width, int height )
		{
			// White fill, then two nested blue outlines one pixel apart give a 2 px border.
			Pen p = new Pen ( Color.White );

			g.FillRectangle ( p.Brush, x, y, width, height );

			p = new Pen ( this.blue_dark );

			g.DrawRectangle ( p, x, y, width, height );
			g.DrawRectangle ( p, x+1, y+1, width-2, height-2 );
		}

		void DrawLine ( Graphics g, int x1, int y1, int x2, int y2 )
		{
			Pen p = new Pen ( this.blue_dark );

			g.DrawLine ( p, x1, y1, x2, y2 );
		}

		private void DemoMain_Load(object sender, System.EventArgs e)
		{
			this.Focus ( );
		}

		private void run_button_Click(object sender, System.EventArgs e)
		{	
			// Radio buttons in one container are exclusive, so at most one match sets the size.
			for ( int i = 0; i < this.resolution_radiobutton.Length; i++ )
			{
				RadioButton radio = this.resolution_radiobutton[i];

				if ( radio.Checked ) {
					Resolution r = this.resolution_list[i];

					this.DemoWidth = r.Width;
					this.DemoHeight = r.Height;
				}
			}
			
			Run = true;
			Close();
		}

		private void quit_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void fullscreen_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			Fullscreen = fullscreen_checkbox.Checked;
		}


		private void DemoMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.move = true;
			this.grab = e.Location;
		}

		private void DemoMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( this.move )
			{
				// Client origin in screen coordinates, moved by the cursor's offset from the grab
				// point: origin (100, 100), grab (10, 10), cursor (15, 12) gives (105, 102).
				Point p = this.PointToScreen ( new Point(0,0) );

				p.X += e.X - this.grab.X;
				p.Y += e.Y - this.grab.Y;
				// On a borderless form Location equals the client origin, so the window follows
				// the cursor.
				this.Location = p;
			}
		}

		private void DemoMain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.move = false;
		}

	}
}
