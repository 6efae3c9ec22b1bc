using System;

namespace Demo
{
	// The base of every demo that the Engine hosts

	public abstract class Demo
	{
		public Engine Engine;
		public Configuration Configuration = new Configuration ( );

		public abstract void Run ( );
		public abstract void Render ( Timeline timeline );
		public abstract bool Kill ( );
	}
}
