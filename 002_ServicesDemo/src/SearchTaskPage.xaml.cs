using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class SearchTaskPage : PhoneApplicationPage
	{
		public SearchTaskPage()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens the phone's web search with the query filled in.
		/// </summary>
		private void Search_Click(object sender, RoutedEventArgs e)
		{
			SearchTask searchTask = new SearchTask();

			searchTask.SearchQuery = "Windows Phone";

			searchTask.Show();
		}
	}
}
