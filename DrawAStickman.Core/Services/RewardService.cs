/*
 * Reports itself as supported. For both the UI and code operations it returns a task that only
 * sleeps three seconds, and every member is virtual.
 */
using System.Threading.Tasks;
using System.Threading;

namespace DrawAStickman.Services
{
	public class RewardService
	{
		public RewardService ()
		{
			Supported = true;
		}

		public virtual bool Supported { get; set; }

		public virtual Task UseCodeUI()
		{
			return Task.Factory.StartNew ( () => Thread.Sleep(3000) );
		}

		public virtual Task UseCode(string code)
		{
			return Task.Factory.StartNew ( () => Thread.Sleep(3000) );
		}
	}
}
