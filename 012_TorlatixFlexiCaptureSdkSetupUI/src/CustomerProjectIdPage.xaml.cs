/*
 * Collects the customer project ID, whether to obtain an activation token, and a license file path
 * and password for the shared install model. Values flow from Model.InstallModel into the controls
 * when the page loads and back into the model before leaving with Back or Next. Cancel leaves
 * without writing them. The activation file group is enabled only while the token checkbox is
 * checked: its first state is set in the constructor from the model, and later changes come from
 * checkbox handlers attached on load.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI {
	/// <summary>
	/// Interaction logic for CustomerProjectIdPage.xaml
	/// </summary>
	public partial class CustomerProjectIdPage : UserControl {
		public CustomerProjectIdPage() {
			Loaded += Page_Loaded;
			Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

			InitializeComponent();

			// LoadModel sets the checkbox before the Checked and Unchecked handlers are attached,
			// so the group's first enabled state has to be taken from the model here.
			if (!Model.InstallModel.GetActivationToken) {
				GroupActivationFile.IsEnabled = false;
			}
		}

		void Page_Loaded(object sender, RoutedEventArgs e) {
			this.Log(LogLevel.Verbose, "Loaded");

			LoadModel();

			GetTokenCheckBox.Unchecked += ((object control, RoutedEventArgs args) => {
				GroupActivationFile.IsEnabled = false;
			});
			GetTokenCheckBox.Checked += ((object control, RoutedEventArgs args) => {
				GroupActivationFile.IsEnabled = true;
			});

		}

		private App App { get { return App.Current; } }
		private Model Model { get { return this.App.Model; } }

		private void LoadModel() {
			CustomerProjectIdTextBox.Text = Model.InstallModel.CustomerProjectID;
			GetTokenCheckBox.IsChecked = Model.InstallModel.GetActivationToken;
			ActivationFileEditBox.Text = Model.InstallModel.LicenseFilePath;
			PasswordEditBox.Password = Model.InstallModel.LicenseFilePwd;

			this.Log(LogLevel.Verbose, "Model loaded.");
		}

		private void SaveModel() {
			// Only space characters are trimmed from both ends, so "  P-42 " becomes "P-42" while
			// tabs or newlines stay.
			Model.InstallModel.CustomerProjectID = CustomerProjectIdTextBox.Text.Trim(new char[] { ' ' });
			// IsChecked is a nullable bool, so an indeterminate null state saves as false.
			Model.InstallModel.GetActivationToken = GetTokenCheckBox.IsChecked == true;
			Model.InstallModel.LicenseFilePath = ActivationFileEditBox.Text;
			Model.InstallModel.LicenseFilePwd = PasswordEditBox.Password;

			this.Log(LogLevel.Verbose, "Model saved.");
		}

		private void BrowseFileButton_Click(object sender, RoutedEventArgs e) {
			using (var dialog = new System.Windows.Forms.OpenFileDialog()) {
				dialog.Filter = "ActivationToken files (*.ActivationToken)|*.ActivationToken|All files (*.*)|*.*";
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					ActivationFileEditBox.Text = dialog.FileName;
				}
			}
		}

		private void BackButton_Click(object sender, RoutedEventArgs e) {
			this.Log(LogLevel.Verbose, "BackButton_Click");

			SaveModel();

			Model.PageExit(this, UiStateProcessor.PageExit.Back);
		}

		private void NextButton_Click(object sender, RoutedEventArgs e) {
			this.Log(LogLevel.Verbose, "NextButton_Click");

			SaveModel();

			Model.PageExit(this, UiStateProcessor.PageExit.Next);
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e) {
			this.Log(LogLevel.Verbose, "CancelButton_Click");

			Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
		}

	} // partial class
} // namespace
