// Stand-in for the Telerik controls, which no registry serves: only the members that MainPage uses.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadWindow : ContentControl
    {
    }

    public static class ParentExtensions
    {
        /// <summary>
        /// The nearest visual ancestor of type T, or null.
        /// </summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            do
            {
                element = VisualTreeHelper.GetParent(element);
            }
            while (element != null && !(element is T));
            return element as T;
        }
    }
}

namespace Telerik.Windows.Controls.DragDrop
{
    public enum DragStatus
    {
        DragQuery,
        DragInProgress,
        DropDestinationQuery,
        DropComplete
    }

    public class DragDropOptions
    {
        public object Source;
        public object Destination;
        public object DragCue;
        public object Payload;
        public DragStatus Status;
    }

    public class DragDropEventArgs : RoutedEventArgs
    {
        public DragDropOptions Options;

        public DragDropEventArgs(RoutedEvent routedEvent, DragDropOptions options) : base(routedEvent)
        {
            Options = options;
        }
    }

    public class DragDropQueryEventArgs : DragDropEventArgs
    {
        public bool QueryResult;

        public DragDropQueryEventArgs(RoutedEvent routedEvent, DragDropOptions options) : base(routedEvent, options)
        {
        }
    }

    public static class RadDragAndDropManager
    {
        public static readonly RoutedEvent DragQueryEvent = Register<DragDropQueryEventArgs>("DragQuery");
        public static readonly RoutedEvent DragInfoEvent = Register<DragDropEventArgs>("DragInfo");
        public static readonly RoutedEvent DropQueryEvent = Register<DragDropQueryEventArgs>("DropQuery");
        public static readonly RoutedEvent DropInfoEvent = Register<DragDropEventArgs>("DropInfo");

        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(RadDragAndDropManager));

        public static bool GetAllowDrag(DependencyObject element)
        {
            return (bool)element.GetValue(AllowDragProperty);
        }

        public static void SetAllowDrag(DependencyObject element, bool value)
        {
            element.SetValue(AllowDragProperty, value);
        }

        private static RoutedEvent Register<T>(string name)
        {
            return EventManager.RegisterRoutedEvent(name, RoutingStrategy.Bubble, typeof(EventHandler<T>), typeof(RadDragAndDropManager));
        }
    }
}
