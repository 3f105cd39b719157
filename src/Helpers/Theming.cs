/*
 * Exposes a static theme hook whose body leaves the element unchanged.
 */
using System.Windows;
using MusicStore.Silverlight.MusicStoreService;

namespace MusicStore.Silverlight.Helpers
{
  public class Theming
  {
    public static void ApplyTheme(FrameworkElement element)
    {
    }
  }
}
