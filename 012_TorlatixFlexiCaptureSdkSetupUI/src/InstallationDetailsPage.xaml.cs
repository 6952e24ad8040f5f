/*
 * Lets the user choose the installation folder and stores it in the install model. The folder is
 * shown from Model.Location on load and written to Model.InstallModel.Location when leaving with
 * Back or Next. Cancel exits without saving. The location panel is editable only on a first
 * install.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
	/// <summary>
	/// Interaction logic for InstallationDetailsPage.xaml
	/// </summary>
	public partial class InstallationDetailsPage : UserControl
	{
		public InstallationDetailsPage()
		{
			Loaded += LocationPage_Loaded;
			Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

			InitializeComponent();

			// The shared model is read during construction, so App.Current.Model must already
			// exist when this page is created.
			if (!Model.IsFirstInstall)
				LocationPanel.IsEnabled = false;

			DocServerPanel.Visibility = Visibility.Hidden;
		}

		void LocationPage_Loaded(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "Loaded");

			LoadModel();
		}

		private App App { get { return App.Current; } }
		private Model Model { get { return this.App.Model; } }

		private void LoadModel()
		{
			LocationTextBox.Text = Model.Location;
			// The document server panel is hidden again on every load, not only in the
			// constructor.
			DocServerPanel.Visibility = Visibility.Hidden;

			this.Log(LogLevel.Verbose, "Model loaded.");
		}

		private void SaveModel()
		{
			Model.InstallModel.Location = LocationTextBox.Text;
			this.Log(LogLevel.Verbose, "Model saved.");
		}

		private void BrowseButton_Click(object sender, RoutedEventArgs e)
		{
			// In WPF no convenient BrowseForFolder, so Forms.FolderBrowserDialog is used.
			using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
			{
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The chosen path replaces the text box content but reaches the model only
					// through SaveModel on Back or Next.
					LocationTextBox.Text = dialog.SelectedPath;
				}
			}

		}

		private void BackButton_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "BackButton_Click");

			SaveModel();

			Model.PageExit(this, UiStateProcessor.PageExit.Back);
		}

		private void NextButton_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "NextButton_Click");

			SaveModel();

			Model.PageExit(this, UiStateProcessor.PageExit.Next);
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "CancelButton_Click");

			Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
		}

	} // partial class
} // namespace
