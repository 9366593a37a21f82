/*
 * A page whose button click opens the marketplace hub through a launcher task.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class MarketplaceHubTaskPage : PhoneApplicationPage
	{
		public MarketplaceHubTaskPage()
		{
			this.InitializeComponent();
		}

		private void Marketplace_Click(object sender, RoutedEventArgs e)
		{
			// A new task is built per click; no result is handled here.
			MarketplaceHubTask t = new MarketplaceHubTask();
	        t.Show();
		}
	}
}
