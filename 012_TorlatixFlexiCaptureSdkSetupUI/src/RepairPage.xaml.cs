/*
 * Confirmation page for repairing an existing installation. It only forwards Back, Next or Cancel
 * to the model and saves no settings. When the model reports that a bundle upgrade is required,
 * the constructor turns it into an update notice. The titles and hint come from the update
 * resources, the Next button reads OK, and the Back button and the cancel hint are hidden.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
	/// <summary>
	/// Interaction logic for RepairPage.xaml
	/// </summary>
	public partial class RepairPage : UserControl
	{
		public RepairPage()
		{

			Loaded += (sender, e) => this.Log(LogLevel.Verbose, "Loaded");
			Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

			InitializeComponent();

			if (Model.IsBundleUpgradeRequired)
			{
				Title_0.Text = Resource.Repair_Page_Title_0_Update;
				Title_1.Text = Resource.Repair_Page_Title_1_Update;
				Hint.Text = Resource.Upgrade_Old_Version_Warning;
				Hint_Cancel.Visibility = Visibility.Hidden;
				NextButton.Content = Resource.Common_Button_OK;
				BackButton.Visibility = Visibility.Hidden;
			}
		}

		private App App { get { return App.Current; } }
		private Model Model { get { return this.App.Model; } }

		private void BackButton_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "BackButton_Click");

			Model.PageExit(this, UiStateProcessor.PageExit.Back);
		}

		private void NextButton_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "NextButton_Click");

			// In the upgrade variant, the button relabelled OK raises this same Next exit.
			Model.PageExit(this, UiStateProcessor.PageExit.Next);
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "CancelButton_Click");

			Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
		}
	} // partial class
} // namespace
