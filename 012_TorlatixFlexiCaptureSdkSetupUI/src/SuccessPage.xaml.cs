/*
 * Final page shown after the operation finishes. It lets the frame close and offers to start the
 * license manager from the install folder. The launch text and button stay visible only on a first
 * install without an activation token, and uninstall shows its own titles.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
	/// <summary>
	/// Interaction logic for SuccessPage.xaml
	/// </summary>
	public partial class SuccessPage : UserControl
	{
		public SuccessPage()
		{
			Loaded += (sender, e) => this.Log(LogLevel.Verbose, "Loaded.");
			Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded.");

			InitializeComponent();

			// Called during construction, so closing is allowed as soon as this page is created,
			// before any button is clicked.
			Model.AllowCloseFrame();

			if (!Model.IsFirstInstall || Model.InstallModel.GetActivationToken)
			{
				TextLaunchLM.Visibility = Visibility.Collapsed;
				ButtonLaunchLM.Visibility = Visibility.Collapsed;
			}

			if (UI.Model.InstallAction == LaunchAction.Uninstall)
			{
				Title_0.Text = Resource.Success_Page_Title_0_Uninstall;
				Title_1.Text = Resource.Success_Page_Title_1_Uninstall;
			}
		}

		Model Model { get { return App.Current.Model; } }

		private void LaunchLM_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "LaunchLM_Click");

			string lmPath = Path.Combine(Model.Location, "LicenseManager.exe");
			// If the executable is not present in Model.Location, the click does nothing.
			if (File.Exists(lmPath))
				System.Diagnostics.Process.Start(lmPath);
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.Log(LogLevel.Verbose, "CancelButton_Click");

			Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
		}

	} // partial class
} // namespace
