// Stand-in for the Blend SDK's System.Windows.Interactivity, which no registry here serves. It holds
// only what this program calls.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }
    }
}
