/*
 * Two buttons each open a marketplace search with preset terms, one with the default content type
 * and one restricted to music.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class MarketplaceSearchTaskPage : PhoneApplicationPage
	{
		public MarketplaceSearchTaskPage()
		{
			this.InitializeComponent();
		}

		private void Application_Click(object sender, RoutedEventArgs e)
		{
			MarketplaceSearchTask mt = new MarketplaceSearchTask();
			mt.SearchTerms = "jaldaza";
			mt.Show();
		}

		private void Music_Click(object sender, RoutedEventArgs e)
		{
			MarketplaceSearchTask mt = new MarketplaceSearchTask();
			// Narrows results to music; the Application_Click search leaves ContentType at its
			// default.
			mt.ContentType = MarketplaceContentType.Music;
			mt.SearchTerms = "artist or title";
			mt.Show();
		}
	}
}
