/*
 * Empty abstract base that gives view models the change notification of ObservableObject.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace FendeNor.ViewModels
{
    public abstract class ViewModelBase : ObservableObject
    {
    }
}
