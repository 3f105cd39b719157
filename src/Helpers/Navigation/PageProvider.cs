/*
 * Adapts the service locator to page lookup. Resolve asks it for a Page registered under the given
 * name, and CanResolve checks that name with the locator.
 */
using System.Windows.Controls;

namespace MusicStore.Silverlight.Helpers.Navigation
{
  public class PageProvider : IPageProvider
  {
    private Infrastructure.IServiceLocator _serviceLocator;
    public PageProvider(Infrastructure.IServiceLocator servLocator)
    {
      _serviceLocator = servLocator;
    }

    public Page Resolve(string name)
    {
      return _serviceLocator.Resolve<Page>(name);
    }

    public bool CanResolve(string name)
    {
      return _serviceLocator.CanResolve(name);
    }
  }

  public interface IPageProvider
  {
    Page Resolve(string name);

    bool CanResolve(string name);
  }
}
