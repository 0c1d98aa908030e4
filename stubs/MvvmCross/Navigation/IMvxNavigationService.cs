// Stand-in for MvvmCross: navigation between view models.
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task Navigate<TViewModel>(object presentationBundle = null) where TViewModel : MvxViewModel;
    }
}
