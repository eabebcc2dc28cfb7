/* Stand-in for the GeneXus runtime (GeneXus.Procedure), written from this project's callers:
   the base of every generated procedure. */
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		public virtual void initialize( )
		{
		}

		public virtual void cleanup( )
		{
		}

		/* The program that calls the procedures decides when it ends: nothing is ended here. */
		protected void exitApplication( )
		{
		}

		/* Work queued on the thread pool runs with the culture of the thread that queues it. */
		protected WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			return stateInfo =>
			{
				CultureInfo.CurrentCulture = culture;
				callback(stateInfo);
			};
		}
	}
}
