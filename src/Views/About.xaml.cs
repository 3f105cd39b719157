/*
 * Code-behind for the About page: its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace MusicStore.Silverlight.Views
{
  public partial class About : Page
  {
    public About()
    {
      InitializeComponent();
    }
  }
}
