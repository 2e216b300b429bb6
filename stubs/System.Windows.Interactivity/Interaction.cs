/*
 * Stand-in for the System.Windows.Interactivity library, written from this program's calls:
 * Behavior<T>, TargetedTriggerAction<T>, an EventTrigger that runs its actions when the named
 * event of its element fires, and the Interaction.Behaviors / Interaction.Triggers attached
 * collections that attach them to an element.
 */
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
    public abstract class Behavior : DependencyObject
    {
        internal abstract void Attach(DependencyObject element);
        internal abstract void Detach();
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        internal override void Attach(DependencyObject element)
        {
            AssociatedObject = (T)element;
            OnAttached();
        }

        internal override void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached() { }

        protected virtual void OnDetaching() { }
    }

    public abstract class TriggerAction : DependencyObject
    {
        protected DependencyObject AssociatedElement { get; private set; }

        internal void Run(DependencyObject element, object parameter)
        {
            AssociatedElement = element;
            Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);
    }

    public abstract class TargetedTriggerAction<T> : TriggerAction where T : class
    {
        private T _target;

        public string TargetName { get; set; }

        /// <summary>
        /// The target set directly, else the element named TargetName in the associated element's scope.
        /// </summary>
        public T Target
        {
            get
            {
                if (_target != null || string.IsNullOrEmpty(TargetName)) return _target;
                return (AssociatedElement as FrameworkElement)?.FindName(TargetName) as T;
            }
            set { _target = value; }
        }
    }

    [ContentProperty("Actions")]
    public class EventTrigger : DependencyObject
    {
        private DependencyObject _element;

        public string EventName { get; set; } = "Loaded";

        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        internal void Attach(DependencyObject element)
        {
            _element = element;
            EventInfo eventInfo = element.GetType().GetEvent(EventName);
            if (eventInfo == null) return;
            MethodInfo handler = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);
            eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler));
        }

        private void OnEvent(object sender, EventArgs e)
        {
            foreach (TriggerAction action in Actions)
            {
                action.Run(_element, e);
            }
        }
    }

    public class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject _owner;

        internal BehaviorCollection(DependencyObject owner) { _owner = owner; }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(_owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }

    public class TriggerCollection : Collection<EventTrigger>
    {
        private readonly DependencyObject _owner;

        internal TriggerCollection(DependencyObject owner) { _owner = owner; }

        protected override void InsertItem(int index, EventTrigger item)
        {
            base.InsertItem(index, item);
            item.Attach(_owner);
        }
    }

    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsKey =
            DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction));

        private static readonly DependencyProperty TriggersKey =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            if (obj.GetValue(BehaviorsKey) is not BehaviorCollection behaviors)
            {
                obj.SetValue(BehaviorsKey, behaviors = new BehaviorCollection(obj));
            }
            return behaviors;
        }

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            if (obj.GetValue(TriggersKey) is not TriggerCollection triggers)
            {
                obj.SetValue(TriggersKey, triggers = new TriggerCollection(obj));
            }
            return triggers;
        }
    }
}
