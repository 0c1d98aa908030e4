// Stand-in for MvvmCross: navigation creates the view model, finds the activity whose base is
// MvxActivity<TViewModel> in the app's views assembly, keeps the view model for it and has Android start it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public class MvxNavigationService : IMvxNavigationService
    {
        static readonly Dictionary<Type, MvxViewModel> pending = new Dictionary<Type, MvxViewModel>();
        readonly Assembly viewsAssembly;

        public MvxNavigationService(Assembly viewsAssembly)
        {
            this.viewsAssembly = viewsAssembly;
        }

        /// <summary>
        /// This stub ignores presentationBundle and makes the view model with no constructor
        /// arguments and no Initialize call, unlike MvvmCross, which builds it through its IoC
        /// container and view model lifecycle.
        /// </summary>
        public Task Navigate<TViewModel>(object presentationBundle = null) where TViewModel : MvxViewModel
        {
            var activityType = viewsAssembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && !t.IsGenericTypeDefinition
                && typeof(MvxActivity<TViewModel>).IsAssignableFrom(t));
            if (activityType == null)
                throw new InvalidOperationException("No activity shows " + typeof(TViewModel).Name);
            var viewModel = (MvxViewModel)Activator.CreateInstance(typeof(TViewModel));
            lock (pending) pending[activityType] = viewModel;
            Application.Context.StartActivity(new Intent(Application.Context, activityType));
            return Task.CompletedTask;
        }

        internal static MvxViewModel TakeViewModel(Type activityType)
        {
            MvxViewModel viewModel;
            lock (pending)
                if (pending.TryGetValue(activityType, out viewModel)) pending.Remove(activityType);
            return viewModel;
        }
    }
}
