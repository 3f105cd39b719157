using System;
using System.Net;
using System.IO;

namespace MusicStore.Silverlight.Helpers
{
	public class FileUploader
	{
    /// <summary>
    /// Both the request stream and data are closed before the callback, so callers must not reuse
    /// data. The callback runs even when the upload fails; the error is rethrown after it.
    /// </summary>
    public static void UploadFile(int imageId, Stream data, Action callback)
    {
      UriBuilder ub = new UriBuilder("http://localhost:50671/filereceiver.ashx");
      ub.Query = string.Format("id={0}", imageId);

      WebClient wc = new WebClient();

      wc.OpenWriteCompleted += (o, e) =>
                                 {
                                   try
                                   {
                                     PushData(data, e.Result);
                                   }
                                   finally
                                   {
                                     if (e.Error == null) e.Result.Close();
                                     data.Close();
                                     callback();
                                   }
                                 };
      wc.OpenWriteAsync(ub.Uri);
    }

    static void PushData(Stream input, Stream output)
    {
      byte[] bytes = new byte[4096];
      int bytesRead;
      // Copies until Read returns 0. For example, 10000 bytes go as 4096, 4096 and 1808.
      while ((bytesRead = input.Read(bytes, 0, bytes.Length)) != 0)
      {
        output.Write(bytes, 0, bytesRead);
      }
    }
	}
}
