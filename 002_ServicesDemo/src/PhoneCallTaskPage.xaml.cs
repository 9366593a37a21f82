/*
 * A button click starts a phone call to a fixed number through a launcher task.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class PhoneCallTaskPage : PhoneApplicationPage
	{
		public PhoneCallTaskPage()
		{
			this.InitializeComponent();			
		}

		private void CallMe_Click(object sender, RoutedEventArgs e)
		{
			PhoneCallTask phoneCallTask = new PhoneCallTask();

			phoneCallTask.PhoneNumber = "1231231234";
			// Name displayed alongside the number when the call is offered.
			phoneCallTask.DisplayName = "ABC, Corp.";

			phoneCallTask.Show();
		}
	}
}
