/*
 * A page whose button click opens the marketplace review screen through a launcher task.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class MarketplaceReviewTaskPage : PhoneApplicationPage
	{
		public MarketplaceReviewTaskPage()
		{
			this.InitializeComponent();			
		}

		private void Review_Click(object sender, RoutedEventArgs e)
		{
			// Built per click with default settings; no result is handled.
			MarketplaceReviewTask mt = new MarketplaceReviewTask();
			mt.Show();
		}
	}
}
