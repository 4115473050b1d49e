/*
 * Lets the user drag a list box item onto the RadWindow holding a text box, then swaps the
 * window's content for a control chosen by the item's text. The constructor hooks drag events on
 * listBox1. TextBox_Loaded finds the window, stores it in parent and hooks drop events on it.
 * OnDragQuery carries the item content as payload, OnDropQuery accepts the drop, and OnDropInfo
 * builds the new control once the drop completes.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        private Point mousePosition;
        /// <summary>
        /// Set by TextBox_Loaded, which also attaches the drop handlers that use it.
        /// </summary>
        private RadWindow parent;

        public MainPage()
        {
            InitializeComponent();
            listBox1.AddHandler(RadDragAndDropManager.DragInfoEvent, new System.EventHandler<DragDropEventArgs>(this.OnDragInfo));
            listBox1.AddHandler(RadDragAndDropManager.DragQueryEvent, new System.EventHandler<DragDropQueryEventArgs>(this.OnDragQuery));
        }

        private void OnDropInfo(object sender, DragDropEventArgs e)
        {
            if (e.Options.Status == DragStatus.DropComplete)
            {
                // Content that isn't a string becomes null here and so yields GenericUserControl.
                parent.Content = GetDesiredUserControl(e.Options.Payload as string);
            }
        }

        /// <summary>
        /// Names match exactly and case-sensitively, so "ellipse" gets the generic control.
        /// </summary>
        private UserControl GetDesiredUserControl(string userControlName)
        {
            if (userControlName == "Ellipse")
            {
                return new EllipseUserControl();
            }
            else if (userControlName == "Rectangle")
            {
                return new RectangleUserControl();
            }
            else
            {
                return new GenericUserControl();
            }
        }

        private void OnDropQuery(object sender, DragDropQueryEventArgs e)
        {
            if (e.Options.Status == DragStatus.DropDestinationQuery)
            {
                e.QueryResult = true;
                e.Handled = true;
            }
        }

        private void OnDragInfo(object sender, DragDropEventArgs e)
        {
        }

        private void OnDragQuery(object sender, DragDropQueryEventArgs e)
        {
            if (e.Options.Status == DragStatus.DragQuery)
            {
                ListBoxItem item = e.Options.Source as ListBoxItem;
                // The same content serves as the cue shown while dragging and as the payload read
                // on drop.
                e.Options.DragCue = item.Content;
                e.Options.Payload = item.Content;
            }

            e.QueryResult = true;
            e.Handled = true;
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            parent = (sender as FrameworkElement).ParentOfType<RadWindow>();
            parent.AddHandler(RadDragAndDropManager.DropQueryEvent, new System.EventHandler<DragDropQueryEventArgs>(this.OnDropQuery));
            parent.AddHandler(RadDragAndDropManager.DropInfoEvent, new System.EventHandler<DragDropEventArgs>(this.OnDropInfo));
        }
    }
}
