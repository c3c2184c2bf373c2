/*
 * Attaching finds the event by name on Source or on the view, builds a delegate to OnEvent of that
 * event's own handler type and adds it; detaching removes that same delegate. The behavior's
 * binding context is copied from the view on attach and again on every change, so a Command
 * binding resolves against the view model. Source and EventName are read only at attach, so
 * changing them later has no effect until the behavior is attached again.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Behaviors
{
    /// <summary>
    /// Runs Command when the event named EventName of Source (or of the view it is attached to)
    /// fires; the event args are the command parameter. The behavior takes the view's binding
    /// context, so Command can be bound to the view model.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        /// <summary>
        /// Kept from attach so that detach removes the very delegate from the very object it was
        /// added to; a newly built delegate would not match, and the handler would stay subscribed.
        /// </summary>
        private object eventSource;
        private EventInfo eventInfo;
        private Delegate eventHandler;

        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null);

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(View), typeof(EventToCommandBehavior), null);

        public View Source
        {
            get => (View)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>
        /// When true and the event comes from a ListView, its selection is cleared afterwards.
        /// </summary>
        public static readonly BindableProperty RemoveSelectionProperty =
            BindableProperty.Create(nameof(RemoveSelection), typeof(bool), typeof(EventToCommandBehavior), false);

        public bool RemoveSelection
        {
            get => (bool)GetValue(RemoveSelectionProperty);
            set => SetValue(RemoveSelectionProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            this.BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += this.OnBindingContextChanged;

            // Read once here: setting Source after attach does not move the handler.
            this.eventSource = this.Source ?? bindable;
            // An EventName that the lookup cannot find fails at attach with ArgumentException
            // instead of never firing.
            this.eventInfo = this.eventSource.GetType().GetRuntimeEvent(this.EventName)
                ?? throw new ArgumentException($"EventToCommandBehavior: no event '{this.EventName}' on {this.eventSource.GetType().Name}");
            var handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(this.OnEvent));
            // OnEvent takes (object, object), so it binds to any handler type whose parameters are
            // reference types, such as EventHandler<ItemTappedEventArgs>.
            this.eventHandler = handler.CreateDelegate(this.eventInfo.EventHandlerType, this);
            this.eventInfo.AddEventHandler(this.eventSource, this.eventHandler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // eventInfo is cleared afterwards, so a second detach skips the removal.
            this.eventInfo?.RemoveEventHandler(this.eventSource, this.eventHandler);
            this.eventInfo = null;
            bindable.BindingContextChanged -= this.OnBindingContextChanged;
            this.BindingContext = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            this.BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            // A null Command runs nothing, but the ListView selection below is still cleared.
            if (this.Command?.CanExecute(eventArgs) == true)
            {
                this.Command.Execute(eventArgs);
            }
            // Clearing the selection lets the same row be chosen again and raise the event once
            // more.
            if (this.RemoveSelection && sender is ListView listView)
            {
                listView.SelectedItem = null;
            }
        }
    }
}
