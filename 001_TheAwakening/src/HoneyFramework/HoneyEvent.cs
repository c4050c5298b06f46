/*
 * Generic event argument classes that carry one to four typed values in public fields t0 to t3.
 * Each field is set from the constructor in argument order. They add nothing beyond
 * System.EventArgs, so the meaning of each slot depends on the code that raises and handles the
 * event.
 */
using UnityEngine;


namespace HoneyFramework
{
	/// <summary>
	/// Base class for all events either global or local in our framework.
	/// </summary>
	public class HoneyEvent<T0> : System.EventArgs
	{
		public T0 t0;

		public HoneyEvent(T0 t0)
		{
			this.t0 = t0;
		}
	}

	public class HoneyEvent<T0, T1> : System.EventArgs
	{
		public T0 t0;	
		public T1 t1;	

		public HoneyEvent(T0 t0, T1 t1)
		{
			this.t0 = t0;
			this.t1 = t1;
		}
	}

	public class HoneyEvent<T0, T1, T2> : System.EventArgs
	{
		public T0 t0;	
		public T1 t1;
		public T2 t2;

		public HoneyEvent(T0 t0, T1 t1, T2 t2)
		{
			this.t0 = t0;
			this.t1 = t1;
			this.t2 = t2;
		}
	}

	public class HoneyEvent<T0, T1, T2, T3> : System.EventArgs
	{
		public T0 t0;	
		public T1 t1;
		public T2 t2;
		public T3 t3;

		public HoneyEvent(T0 t0, T1 t1, T2 t2, T3 t3)
		{
			this.t0 = t0;
			this.t1 = t1;
			this.t2 = t2;
			this.t3 = t3;
		}
	}



}
