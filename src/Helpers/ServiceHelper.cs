/*
 * Creates a new service client on each call, using the endpoint configuration named "binary".
 */
using MusicStore.Silverlight.MusicStoreService;

namespace MusicStore.Silverlight.Helpers
{
  public class ServiceHelper
  {
    internal static MusicStoreServiceClient GetServiceClient()
    {
      return new MusicStoreServiceClient("binary");
    }
  }
}
