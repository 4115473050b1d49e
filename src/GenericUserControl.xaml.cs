/*
 * Fallback control placed in the window for unrecognized dropped names.
 */
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class GenericUserControl : UserControl
    {
        public GenericUserControl()
        {
            InitializeComponent();
        }
    }
}
