/*
 * A button click opens the messaging composer with a fixed recipient and body already filled in.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class SMSComposeTaskPage : PhoneApplicationPage
	{
		public SMSComposeTaskPage()
		{
			this.InitializeComponent();			
		}

		private void Compose_Click(object sender, RoutedEventArgs e)
		{
			SmsComposeTask smsComposeTask = new SmsComposeTask();

			smsComposeTask.To = "18131231234";
			smsComposeTask.Body = "You got to check out the App I am working on!";

			// Only prefills the message; the user still chooses whether to send it.
			smsComposeTask.Show();
		}
	}
}
