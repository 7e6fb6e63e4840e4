/*
 * Stand-in for the licensing server, which can't be had here. It listens on localhost at the port
 * that LicenseServerUrl in src/App.config names, prints each request, and, like a licence server
 * that has sold nothing, always refuses: an email is not registered ("1"), a licence key is not
 * valid ("4"). It never answers "0".
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

class LicenseServer
{
    static void Main()
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:8642/");
        listener.Start();
        Console.WriteLine("Licensing server stand-in on http://localhost:8642/");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            NameValueCollection fields = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
            Console.WriteLine("email={0} key={1} partialKey={2}", fields["email"], fields["key"], fields["partialKey"]);
            byte[] status = Encoding.UTF8.GetBytes(fields["email"] != null ? "1" : "4");
            context.Response.OutputStream.Write(status, 0, status.Length);
            context.Response.Close();
        }
    }
}
