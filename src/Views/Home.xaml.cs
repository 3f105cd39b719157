/*
 * Code-behind for the Home page: its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace MusicStore.Silverlight.Views
{
  public partial class Home : Page
  {
    public Home()
    {
      InitializeComponent();
    }
  }
}
