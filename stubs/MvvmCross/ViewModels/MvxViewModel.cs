// Stand-in for MvvmCross: the view model base, raising PropertyChanged and running work on the UI thread.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace MvvmCross.ViewModels
{
    public class MvxViewModel : INotifyPropertyChanged
    {
        // Set by the Android side to post work to the UI loop; until then work runs on the calling thread.
        internal static Action<Action> MainThreadDispatcher = action => action();

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        // maskExceptions: an exception thrown by the action is swallowed instead of reaching the UI loop.
        public void InvokeOnMainThread(Action action, bool maskExceptions = false)
        {
            MainThreadDispatcher(!maskExceptions ? action : () =>
            {
                try { action(); }
                catch (Exception) { }
            });
        }
    }
}
