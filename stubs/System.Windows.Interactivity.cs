// Stand-in for the Blend SDK's System.Windows.Interactivity, which no registry here serves. It holds
// only what this program calls: behaviours attached to an element in XAML through Interaction.Behaviors.
using System.Collections.Specialized;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]

namespace System.Windows.Interactivity
{
    /// <summary>
    /// A Freezable, so that a behaviour in an element's collection takes the element as its
    /// inheritance context and its ElementName bindings resolve.
    /// </summary>
    public abstract class Behavior : Freezable
    {
        protected internal DependencyObject AssociatedObject { get; internal set; }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }

    public static class Interaction
    {
        // Registered under another name than "Behaviors", so that XAML goes through GetBehaviors
        // instead of reading a value that is not made yet.
        private static readonly DependencyProperty AttachedBehaviorsProperty = DependencyProperty.RegisterAttached("AttachedBehaviors",
               typeof(FreezableCollection<Behavior>), typeof(Interaction), new PropertyMetadata(null));

        /// <summary>
        /// The element's behaviours, made on first use; each behaviour added is attached to the element.
        /// </summary>
        public static FreezableCollection<Behavior> GetBehaviors(DependencyObject element)
        {
            var behaviors = (FreezableCollection<Behavior>)element.GetValue(AttachedBehaviorsProperty);

            if (behaviors == null)
            {
                behaviors = new FreezableCollection<Behavior>();
                ((INotifyCollectionChanged)behaviors).CollectionChanged += (sender, e) =>
                {
                    if (e.NewItems == null)
                        return;

                    foreach (Behavior behavior in e.NewItems)
                        behavior.AssociatedObject = element;
                };
                element.SetValue(AttachedBehaviorsProperty, behaviors);
            }

            return behaviors;
        }
    }
}
