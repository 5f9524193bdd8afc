/*
 * Header row control that shows bold column titles laid out by its designer code.
 */
using System.Windows.Forms;

namespace GarreRex
{
    public partial class TitlePointControl : UserControl
    {
        public TitlePointControl()
        {
            // The title labels stay null until this runs.
            InitializeComponent();
        }
    }
}
