using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Microsoft.Phone.Controls;

using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace RestSample
{
    public partial class MainPage : PhoneApplicationPage
    {
        // This is a helper WebClient member that is used to access the REST API
        private WebClient m_WebClient;
        /// <summary>
        /// Set by each button just before its request starts and read back in the completion
        /// handler to choose XML or JSON parsing.
        /// </summary>
        private bool m_bUsingJsonFormat = false;

        // Constructor
        public MainPage()
        {
            InitializeComponent();

            // Create a WebClient that is used to access the REST API
            m_WebClient = new WebClient();
            // The handler is attached once here and shared by both buttons, so which parser runs
            // depends only on m_bUsingJsonFormat at the moment the reply arrives.
            m_WebClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(m_WebClient_DownloadStringCompleted);

        }

        // This is an async callback that is executed when the REST API returns a results
        private void m_WebClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // If the request failed, reading e.Result would throw, so show the error instead.
            if (e.Error != null)
            {
                textBlockResults.Text = e.Error.Message;
                return;
            }
            if (m_bUsingJsonFormat == false)
            {
                // Parse throws on a body that is not well-formed XML.
                var xml = XDocument.Parse(e.Result);

                // Element returns null when no ResultSet root exists, and the query would then
                // throw on a null reference.
                var result = from q in xml.Element("ResultSet").Descendants("Result")
                             select new
                             {
                                 // Each Result must carry latitude, longitude and line1 children,
                                 // or reading .Value throws when the query is enumerated.
                                 Latitude = q.Element("latitude").Value,
                                 Longitude = q.Element("longitude").Value,
                                 Address = q.Element("line1").Value,
                             };

                // take the first of the results and build a string to display the results and append to the result TextBlock
                var topResult = result.FirstOrDefault();
                // With zero matches the previous text stays on screen rather than being cleared.
                if (topResult != null)
                    textBlockResults.Text = string.Format("lat={0}\nlong={1}\naddr={2}",
                        topResult.Latitude, topResult.Longitude, topResult.Address);
            }
            else
            {
                // The JSON reply is expected to hold an object at ResultSet with a Results array
                // inside it.
                JObject resultObject = JObject.Parse(e.Result);

                // SelectToken returns null for a missing name, so a reply without ResultSet fails
                // on the second call.
                var results = resultObject.SelectToken("ResultSet")
                                          .SelectToken("Results");

                var result = from q in results
                             select new
                             {
                                 // Value<string> yields null for an absent field, so a missing
                                 // line1 shows as an empty addr rather than throwing.
                                 Latitude = q.Value<string>("latitude"),
                                 Longitude = q.Value<string>("longitude"),
                                 Address = q.Value<string>("line1")
                             };


                // take the first of the results and build a string to display the results and append to the result TextBlock
                var topResult = result.FirstOrDefault();
                // An empty Results array gives null here and leaves the display unchanged.
                if (topResult != null)
                    textBlockResults.Text = string.Format("lat={0}\nlong={1}\naddr={2}",
                        topResult.Latitude, topResult.Longitude, topResult.Address);
            }


        }

        // This is an event handler where we change the REST API string that will be sent off to the
        // Yahoo. The result from the call wil return XML that represents the address's geo location.
        private void buttonXML_Click(object sender, RoutedEventArgs e)
        {
            // The shared WebClient takes one request at a time: a tap while one is pending is ignored.
            if (m_WebClient.IsBusy)
                return;
            // build the url. We are asking for XML format by not specifying anything
            m_bUsingJsonFormat = false;
            // With no flags parameter the service answers in XML.
            Uri RESTAPI = new Uri("http://where.yahooapis.com/geocode?q=100+Example+St,+Springfield,+IL&appid=YOUR_APP_ID");
            
            // for our display purposes, we show the result in a TextBlock
            textBlockRESTUri.Text = RESTAPI.ToString();

            // call the REST API with a WebClient
            m_WebClient.DownloadStringAsync(RESTAPI);
        }

        // This is an event handler where we change the REST API string that will be sent off to the
        // Yahoo. The result from the call wil return JSON to represent the address's geo location.
        private void buttonJson_Click(object sender, RoutedEventArgs e)
        {
            // The shared WebClient takes one request at a time: a tap while one is pending is ignored.
            if (m_WebClient.IsBusy)
                return;
            // build the url. We add the &flags=J string to indicate we want JSON format 
            m_bUsingJsonFormat = true;
            // flags=J asks the service for JSON instead of XML.
            Uri RESTAPI = new Uri("http://where.yahooapis.com/geocode?q=100+Example+St,+Springfield,+IL&appid=YOUR_APP_ID&flags=J");
            
            // for our display purposes, we show the result in a TextBlock
            textBlockRESTUri.Text = RESTAPI.ToString();

            // call the REST API with a WebClient
            m_WebClient.DownloadStringAsync(RESTAPI);
        }
   }
}
