/*
 * Code-behind for a user control that only loads its XAML content.
 */
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class EllipseUserControl : UserControl
    {
        public EllipseUserControl()
        {
            InitializeComponent();
        }
    }
}
