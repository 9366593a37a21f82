using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class MediaPlayerLauncherPage : PhoneApplicationPage
	{
		public MediaPlayerLauncherPage()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Plays a media file in the phone's media player, with all of its playback controls shown.
		/// </summary>
		private void Play_Click(object sender, RoutedEventArgs e)
		{
			MediaPlayerLauncher mediaPlayerLauncher = new MediaPlayerLauncher();

			mediaPlayerLauncher.Media = new Uri("http://media.example/sample.wmv", UriKind.Absolute);
			mediaPlayerLauncher.Controls = MediaPlaybackControls.All;

			mediaPlayerLauncher.Show();
		}
	}
}
