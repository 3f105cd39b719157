// Stand-in for the Music Store web site: hosts the WCF service and, on the same port, the preview
// upload handler, the previews themselves and the Silverlight cross-domain policy.
namespace MusicStore.Server
{
    using System;
    using System.IO;
    using System.Net;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;

    public class MusicStoreServer
    {
        public const string BaseAddress = "http://localhost:50671/";

        private const string ClientAccessPolicy =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><access-policy><cross-domain-access><policy>" +
            "<allow-from http-request-headers=\"*\"><domain uri=\"*\"/></allow-from>" +
            "<grant-to><resource path=\"/\" include-subpaths=\"true\"/></grant-to>" +
            "</policy></cross-domain-access></access-policy>";

        private readonly MusicStoreService service = new MusicStoreService(BaseAddress + "previews/");
        private ServiceHost host;
        private HttpListener listener;

        public void Start()
        {
            var binding = new CustomBinding(
                new BinaryMessageEncodingBindingElement(),
                new HttpTransportBindingElement { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue });
            host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IMusicStoreService), binding, BaseAddress + "MusicStoreService.svc");
            host.Open();

            // Any host name, as the service host itself listens: the two then share the port.
            listener = new HttpListener();
            listener.Prefixes.Add("http://*:50671/filereceiver.ashx/");
            listener.Prefixes.Add("http://*:50671/previews/");
            listener.Prefixes.Add("http://*:50671/clientaccesspolicy.xml/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
            host.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                using (var response = context.Response)
                {
                    Handle(context.Request, response);
                }
            }
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            var path = request.Url.AbsolutePath;
            var preview = Regex.Match(path, @"^/previews/(\d+)\.jpg$");
            var jpeg = preview.Success ? service.GetPreview(int.Parse(preview.Groups[1].Value)) : null;
            int id;

            if (path == "/filereceiver.ashx" && request.HttpMethod == "POST" && int.TryParse(request.QueryString["id"], out id))
            {
                var body = new MemoryStream();
                request.InputStream.CopyTo(body);
                response.StatusCode = service.SetPreview(id, body.ToArray()) ? 200 : 404;
            }
            else if (jpeg != null)
            {
                Write(response, "image/jpeg", jpeg);
            }
            else if (path == "/clientaccesspolicy.xml")
            {
                Write(response, "text/xml", Encoding.UTF8.GetBytes(ClientAccessPolicy));
            }
            else
            {
                response.StatusCode = 404;
            }
        }

        private static void Write(HttpListenerResponse response, string contentType, byte[] content)
        {
            response.ContentType = contentType;
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
        }

        public static void Main()
        {
            new MusicStoreServer().Start();
            Console.WriteLine("Music Store service:   {0}MusicStoreService.svc", BaseAddress);
            Console.WriteLine("Preview uploads:       {0}filereceiver.ashx?id=N", BaseAddress);
            Console.WriteLine("Previews:              {0}previews/N.jpg", BaseAddress);
            Console.WriteLine("Cross-domain policy:   {0}clientaccesspolicy.xml", BaseAddress);
            Console.WriteLine("Running until the process is ended.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
