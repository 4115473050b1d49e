/*
 * Code-behind for the control the window shows after "Rectangle" is dropped.
 */
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class RectangleUserControl : UserControl
    {
        public RectangleUserControl()
        {
            InitializeComponent();
        }
    }
}
