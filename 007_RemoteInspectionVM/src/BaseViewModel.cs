using System;
using System.Threading;
using System.Threading.Tasks;
using ZENDATRO.Global.Helper;
using MvvmCross.ViewModels;

namespace RemoteInspection.VM
{
	public class BaseViewModel:MvxViewModel
    {
        public BaseViewModel()
        {
        }
		//Runs the work on the thread pool so the UI is not blocked; callers may await it
		public Task BeginAsync(Action action)
		{
			// An exception thrown by action is kept in the returned task and rethrown to a caller
			// that awaits it.
			return Task.Run(action);
		}
		public void BeginAsync(Action<object> action, object state)
		{
			// The state is passed through to action unchanged.
			ThreadPool.QueueUserWorkItem(arg => action(arg), state);
		}

		public static void Sleep(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}

		public static void Sleep(TimeSpan timeSpan)
		{
			Thread.Sleep(timeSpan);
		}
    }//BaseViewModel
}//RemoteInspection.VM
