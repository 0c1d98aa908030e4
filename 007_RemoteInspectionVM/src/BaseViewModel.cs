using System;
using System.Threading;
using ZENDATRO.Global.Helper;
using MvvmCross.ViewModels;

namespace RemoteInspection.VM
{
	public class BaseViewModel:MvxViewModel
    {
        public BaseViewModel()
        {
        }
		//Runs the work on the thread pool so the UI is not blocked
		public void BeginAsync(Action action)
		{
			// Exceptions thrown by action on a pool thread are not caught here and end the
			// process.
			ThreadPool.QueueUserWorkItem(ignored => action());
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
