using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class EmailComposeTaskPage : PhoneApplicationPage
	{
		public EmailComposeTaskPage()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens a new e-mail with recipient, subject and body filled in; the user still has to send it.
		/// </summary>
		private void ComposeEmail_Click(object sender, RoutedEventArgs e)
		{
			EmailComposeTask emailComposeTask = new EmailComposeTask();

			emailComposeTask.To = "someone@mail.example";
			emailComposeTask.Subject = "Services Demo";
			emailComposeTask.Body = "You got to check out the App I am working on!";

			emailComposeTask.Show();
		}
	}
}
