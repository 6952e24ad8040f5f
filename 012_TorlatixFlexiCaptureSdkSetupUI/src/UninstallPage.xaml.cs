/*
 * Confirms uninstallation and asks whether the samples folder should be deleted, keeping that
 * choice in Model.InstallModel.DeleteSamplesFolder. The choice is loaded when the page loads and
 * saved before Back or Next. Cancel exits without saving.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
	/// Interaction logic for UninstallPage.xaml
	public partial class UninstallPage : UserControl
	{
		public UninstallPage()
		{
			Loaded += Page_Loaded;
			Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

			InitializeComponent();
		}

		void Page_Loaded(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "Loaded");

			LoadModel();
		}

		private void LoadModel()
		{
			ChkDeleteSamples.IsChecked = Model.InstallModel.DeleteSamplesFolder;
			// Back appears only if the maintenance page was loaded earlier. Otherwise it is
			// Hidden, so it still takes up its layout space.
			BackButton.Visibility = Model.WasMaintenancePageLoaded ? Visibility.Visible : Visibility.Hidden;
			// The delete option appears only when InstallModel.Samples is true. Collapsed removes
			// the panel from the layout entirely.
			RemoveSamplesPanel.Visibility = Model.InstallModel.Samples ? Visibility.Visible : Visibility.Collapsed;

			this.Log(LogLevel.Verbose, "Model loaded.");
		}

		private void SaveModel()
		{
			// An indeterminate checkbox saves as false, so the samples folder is not marked for
			// deletion.
			Model.InstallModel.DeleteSamplesFolder = ChkDeleteSamples.IsChecked == true;
			this.Log(LogLevel.Verbose, "Model saved.");
		}

		private App App { get { return App.Current; } }
		private Model Model { get { return this.App.Model; } }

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
