/*
 * Supplies Silverlight navigation with page content. URIs whose text contains ".xaml" go to a
 * shared PageResourceContentLoader. Any other URI is cut at its first '?', and that name is
 * resolved through the page provider. BeginLoad finishes at once and invokes the callback before
 * it returns. EndLoad then wraps the resolved page in a LoadResult.
 */
using System;
using System.Windows.Controls;

namespace MusicStore.Silverlight.Helpers.Navigation
{
  public class IocNavigationContentLoader : INavigationContentLoader
  {
    private IPageProvider _pageProvider;

    public IocNavigationContentLoader(IPageProvider pageProvider)
    {
      _pageProvider = pageProvider;
    }


    public IAsyncResult BeginLoad(System.Uri targetUri, System.Uri currentUri, AsyncCallback userCallback, object asyncState)
    {
      if (targetUri.ToString().Contains(".xaml"))
        return DefaultPageContentLoader.BeginLoad(targetUri, currentUri, userCallback, asyncState);

      IocNavigationContentLoaderAsyncResult result = new IocNavigationContentLoaderAsyncResult(asyncState);
      result.Result = _pageProvider.Resolve(GetComponentName(targetUri));
      // The callback runs synchronously with Result already set, so EndLoad called from inside it
      // sees the page.
      userCallback(result);
      return result;
    }

    private string GetComponentName(Uri uri)
    {
      // For example, "Album?id=5" gives "Album"; text without '?' comes back unchanged.
      return uri.ToString().Split('?')[0];
    }

    public bool CanLoad(Uri targetUri, Uri currentUri)
    {
      if (targetUri.ToString().Contains(".xaml"))
        return DefaultPageContentLoader.CanLoad(targetUri, currentUri);

      return _pageProvider.CanResolve(GetComponentName(targetUri));
    }

    /// <summary>
    /// This method is required by silverlight, but we are not actually using it
    ///</summary>
    public void CancelLoad(IAsyncResult asyncResult)
    {
      //do nothing
    }

    public LoadResult EndLoad(IAsyncResult asyncResult)
    {
      // Results from the default loader are not this type, so they fall through to it.
      if (asyncResult is IocNavigationContentLoaderAsyncResult)
        return new LoadResult((asyncResult as IocNavigationContentLoaderAsyncResult).Result);

      return IocNavigationContentLoader.DefaultPageContentLoader.EndLoad(asyncResult);
    }

    private static PageResourceContentLoader DefaultPageContentLoader = new PageResourceContentLoader();
  }
}
