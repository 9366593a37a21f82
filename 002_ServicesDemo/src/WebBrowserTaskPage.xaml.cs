/*
 * A button click opens the phone's web browser at a fixed address through a launcher task.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class WebBrowserTaskPage : PhoneApplicationPage
	{
		public WebBrowserTaskPage()
		{
			this.InitializeComponent();			
		}

		private void Browse_Click(object sender, RoutedEventArgs e)
		{
			// Launch Internet Explorer with the URL for http://www.WindowsPhone.com
			WebBrowserTask task = new WebBrowserTask();
			task.URL = "http://www.WindowsPhone.com";
			// Hands off to the browser; no result returns to this page.
			task.Show();
		}
	}
}
