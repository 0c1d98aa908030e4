// Stand-in for MvvmCross: the command interface the view models expose and the views execute.
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void Execute();
    }
}
