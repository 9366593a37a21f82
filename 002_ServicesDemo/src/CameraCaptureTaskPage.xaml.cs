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
	public partial class CameraCaptureTaskPage : PhoneApplicationPage
	{
		// Constructor
		private CameraCaptureTask cameraCaptureTask;
		public CameraCaptureTaskPage()
		{
			this.InitializeComponent();

			// Create and initialize the CameraCaptureTask and the Completed event delegate.
			cameraCaptureTask = new CameraCaptureTask();
			// The chooser's Completed handler is attached in the constructor, so a result can
			// reach a newly built page after the app resumes.
			cameraCaptureTask.Completed += new EventHandler<PhotoResult>(CameraCaptureTask_Completed);
		}

		// This method is called when the Choose button is clicked.
		// Show() method starts the chooser.
		private void Choose_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Show throws InvalidOperationException if the camera is already open, for example
				// after a quick double tap; the exception is ignored.
				cameraCaptureTask.Show();
			}
			catch (System.InvalidOperationException ex)
			{
			}
		}

		// This method is called when the CameraCaptureTask completes.
		private void CameraCaptureTask_Completed(object sender, PhotoResult e)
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
				// On cancel the previous picture is removed, so the image never shows a photo from
				// an earlier capture.
				MessageBox.Show(string.Format("Task returned with {0} result.", e.TaskResult.ToString()));
				CapturedImage.Source = null;
			}
		}
	}
}
