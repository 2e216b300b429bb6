/*
 * Publishes to a WordPress site through its XML-RPC endpoint ({site}/xmlrpc.php) with the
 * site's user name and password: wp.uploadFile uploads a picture, wp.newPost publishes a post.
 * A fault answer is thrown with its faultString.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CashMaker.WorkflowApi.Wordpress
{
    public class WordpressClient
    {
        private readonly string _endpoint;
        private readonly string _userName;
        private readonly string _password;

        public WordpressClient(string siteUrl, string userName, string password)
        {
            _endpoint = siteUrl.TrimEnd('/') + "/xmlrpc.php";
            _userName = userName;
            _password = password;
        }

        /// <summary>
        /// Uploads the file and returns its address on the site.
        /// </summary>
        public string UploadFile(string path)
        {
            XElement data = Struct(
                new object[] { "name", Path.GetFileName(path) },
                new object[] { "type", "image/png" },
                new object[] { "bits", new XElement("base64", Convert.ToBase64String(File.ReadAllBytes(path))) });
            return Member(Call("wp.uploadFile", data), "url");
        }

        /// <summary>
        /// Publishes a post and returns its id.
        /// </summary>
        public string NewPost(string title, string content)
        {
            XElement post = Struct(
                new object[] { "post_type", "post" },
                new object[] { "post_status", "publish" },
                new object[] { "post_title", title },
                new object[] { "post_content", content });
            return Call("wp.newPost", post).Value;
        }

        private XElement Call(string method, XElement content)
        {
            XDocument request = new XDocument(new XElement("methodCall",
                new XElement("methodName", method),
                new XElement("params", new object[] { new XElement("int", 1), _userName, _password, content }.Select(x => new XElement("param", Value(x))))));

            string answer;
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml";
                answer = client.UploadString(_endpoint, request.ToString(SaveOptions.DisableFormatting));
            }

            XElement root = XDocument.Parse(answer).Root;
            if (root.Element("fault") != null)
            {
                throw new InvalidOperationException(Member(root.Element("fault").Element("value"), "faultString"));
            }
            return root.Element("params").Element("param").Element("value");
        }

        private static XElement Value(object value)
        {
            return new XElement("value", value as XElement ?? new XElement("string", value));
        }

        private static XElement Struct(params object[][] members)
        {
            return new XElement("struct", members.Select(x => new XElement("member", new XElement("name", x[0]), Value(x[1]))));
        }

        private static string Member(XElement value, string name)
        {
            return value.Descendants("member").First(x => (string)x.Element("name") == name).Element("value").Value;
        }
    }
}
