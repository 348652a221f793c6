// Stand-in for the Corcav.Behaviors package: an attached collection of behaviours, and a behaviour that runs
// a command when the element raises the named event.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Corcav.Behaviors
{
    public static class Infrastructure
    {
        // The package's Init only keeps its assembly from being linked away; nothing else to do here.
        public static void Init()
        {
        }
    }

    public abstract class Behavior : BindableObject
    {
        internal abstract void Attach(BindableObject element);
    }

    public class BehaviorCollection : ObservableCollection<Behavior>
    {
        BindableObject element;

        internal void Attach(BindableObject target)
        {
            element = target;
            foreach (var behavior in this)
                behavior.Attach(element);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (element != null && e.NewItems != null)
                foreach (Behavior behavior in e.NewItems)
                    behavior.Attach(element);
        }
    }

    public static class Interaction
    {
        public static readonly BindableProperty BehaviorsProperty =
            BindableProperty.CreateAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction), null,
                propertyChanged: (b, o, n) => ((BehaviorCollection)n)?.Attach(b));

        public static BehaviorCollection GetBehaviors(BindableObject element) => (BehaviorCollection)element.GetValue(BehaviorsProperty);

        public static void SetBehaviors(BindableObject element, BehaviorCollection value) => element.SetValue(BehaviorsProperty, value);
    }

    public class EventToCommand : Behavior
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommand));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommand));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommand));

        public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        internal override void Attach(BindableObject element)
        {
            var info = element.GetType().GetRuntimeEvent(EventName) ?? throw new ArgumentException("No event " + EventName + " on " + element.GetType());
            info.AddEventHandler(element, Delegate.CreateDelegate(info.EventHandlerType, this, typeof(EventToCommand).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent))));
        }

        void OnEvent(object sender, EventArgs e)
        {
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
        }
    }
}
