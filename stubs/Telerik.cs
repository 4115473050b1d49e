// Stand-in for the Telerik controls, which no registry serves: only the members that MainPage uses.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadWindow : ContentControl
    {
        /// <summary>
        /// This stub only fills the control's whole area with white, unlike Telerik's RadWindow,
        /// which draws a framed window with a header and its own buttons.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // A plain surface, so that a drop anywhere on the window's area hits the window.
            drawingContext.DrawRectangle(Brushes.White, null, new Rect(RenderSize));
        }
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
    }

    public class DragDropQueryEventArgs : DragDropEventArgs
    {
        public bool QueryResult;
    }

    public static class RadDragAndDropManager
    {
        public static readonly RoutedEvent DragQueryEvent = Register<DragDropQueryEventArgs>("DragQuery");
        public static readonly RoutedEvent DragInfoEvent = Register<DragDropEventArgs>("DragInfo");
        public static readonly RoutedEvent DropQueryEvent = Register<DragDropQueryEventArgs>("DropQuery");
        public static readonly RoutedEvent DropInfoEvent = Register<DragDropEventArgs>("DropInfo");

        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(RadDragAndDropManager), new PropertyMetadata(false, OnAllowDragChanged));

        private static DragDropOptions drag;
        private static Popup cue;

        public static bool GetAllowDrag(DependencyObject element)
        {
            return (bool)element.GetValue(AllowDragProperty);
        }

        public static void SetAllowDrag(DependencyObject element, bool value)
        {
            element.SetValue(AllowDragProperty, value);
        }

        private static void OnAllowDragChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            ((UIElement)element).MouseMove += OnMouseMove;
            ((UIElement)element).MouseLeftButtonUp += OnMouseLeftButtonUp;
        }

        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            var source = (UIElement)sender;
            if (drag == null && e.LeftButton == MouseButtonState.Pressed && GetAllowDrag(source))
            {
                var query = new DragDropQueryEventArgs { RoutedEvent = DragQueryEvent, Options = new DragDropOptions { Source = source, Status = DragStatus.DragQuery } };
                source.RaiseEvent(query);
                if (!query.QueryResult)
                {
                    return;
                }
                drag = query.Options;
                drag.Status = DragStatus.DragInProgress;
                // This stub raises DragInfo only once, when the drag starts, unlike Telerik's
                // manager, which raises it again as the drag goes on and at its end.
                source.RaiseEvent(new DragDropEventArgs { RoutedEvent = DragInfoEvent, Options = drag });
                source.CaptureMouse();
                cue = new Popup { Child = new Label { Content = drag.DragCue, Background = Brushes.White }, PlacementTarget = source, Placement = PlacementMode.Relative, IsOpen = true };
            }
            if (cue != null)
            {
                // The cue follows the cursor, a little beside it.
                Point position = e.GetPosition(cue.PlacementTarget);
                cue.HorizontalOffset = position.X + 12;
                cue.VerticalOffset = position.Y + 12;
            }
        }

        private static void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (drag == null)
            {
                return;
            }
            var options = drag;
            drag = null;
            cue.IsOpen = false;
            cue = null;
            var source = (UIElement)sender;
            source.ReleaseMouseCapture();
            Window window = Window.GetWindow(source);
            IInputElement destination = window.InputHitTest(e.GetPosition(window));
            if (destination == null)
            {
                return;
            }
            options.Destination = destination;
            options.Status = DragStatus.DropDestinationQuery;
            var query = new DragDropQueryEventArgs { RoutedEvent = DropQueryEvent, Options = options };
            destination.RaiseEvent(query);
            if (query.QueryResult)
            {
                options.Status = DragStatus.DropComplete;
                destination.RaiseEvent(new DragDropEventArgs { RoutedEvent = DropInfoEvent, Options = options });
            }
        }

        private static RoutedEvent Register<T>(string name)
        {
            return EventManager.RegisterRoutedEvent(name, RoutingStrategy.Bubble, typeof(EventHandler<T>), typeof(RadDragAndDropManager));
        }
    }
}
