/*
 * Starts the store's detail task for one fixed application when its click handler runs. Each click
 * builds a new task, and since the task is a launcher, nothing comes back to the page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class MarketplaceDetailTaskPage : PhoneApplicationPage
	{
		public MarketplaceDetailTaskPage()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens the store's page of one application, named by its content identifier.
		/// </summary>
		private void Details_Click(object sender, RoutedEventArgs e)
		{
			MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();

			marketplaceDetailTask.ContentIdentifier = "11111111-2222-3333-4444-555555555555";
			marketplaceDetailTask.ContentType = MarketplaceContentType.Applications;

			// Show hands control to the store, and the app is deactivated while the store's page
			// is open.
			marketplaceDetailTask.Show();
		}
	}
}
