// Stand-in for MvvmCross: the application base that the app's App derives from; the setup creates it.
namespace MvvmCross.ViewModels
{
    public class MvxApplication
    {
    }
}
