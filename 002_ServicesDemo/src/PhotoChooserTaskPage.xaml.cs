using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class PhotoChooserTaskPage : PhoneApplicationPage
	{
		// Constructor
		private PhotoChooserTask photoChooserTask;
		public PhotoChooserTaskPage()
		{
			this.InitializeComponent();

			// Create and initialize the PhotoChooserTask and the Completed event delegate.
			photoChooserTask = new PhotoChooserTask();
			photoChooserTask.Completed += new EventHandler<PhotoResult>(photoChooserTask_Completed);
		}

		// This method is called when the Choose button is clicked.
		// Show() method starts the chooser.
		private void Choose_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// InvalidOperationException is thrown if the chooser is already open; it is caught
				// so repeated taps are harmless.
				photoChooserTask.Show();
			}
			catch (System.InvalidOperationException ex)
			{
			}
		}

		// This method is called when the PhotoChooserTask completes.
		private void photoChooserTask_Completed(object sender, PhotoResult e)
		{
			// Check the TaskResult property and display the chosen image.
			if (e.TaskResult == TaskResult.OK)
			{
				// Create a BitmapImage object.
				BitmapImage bmp = new BitmapImage();

				// Add the captured image to the BitmapImage.
				bmp.SetSource(e.ChosenPhoto);

				// Set the Source property for the Image control to capture.
				CapturedImage.Source = bmp;
			}
			else
			{
				MessageBox.Show(string.Format("Task returned with {0} result.", e.TaskResult.ToString()));
				// Clears the image when no photo was chosen, so a stale picture isn't left on
				// screen.
				CapturedImage.Source = null;
			}
		}
	}
}
