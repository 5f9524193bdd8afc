/*
 * Code-behind for a XAML-defined WPF element whose constructor loads its markup.
 */
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace BraraNia.View;

public partial class Flags
{
    public Flags()
    {
        // Must run first, so markup-defined members exist before use.
        InitializeComponent();
    }
}
