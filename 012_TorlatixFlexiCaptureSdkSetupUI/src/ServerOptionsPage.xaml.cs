/*
 * Collects license server settings: whether a server name is supplied, the server location, and a
 * protocol type chosen from a combo box filled by the install model. Controls are filled from
 * Model.InstallModel on load and written back before Back or Next. Cancel leaves without saving.
 * The server name group box is visible only while its checkbox is checked.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI {
	/// <summary>
	/// Interaction logic for ServerOptions.xaml
	/// </summary>
	public partial class ServerOptionsPage : UserControl {
		public ServerOptionsPage() {
			Loaded += Page_Loaded;
			Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

			InitializeComponent();

			ServerOptionsTextBlock1.Visibility = Visibility.Collapsed;
		}

		void Page_Loaded(object sender, RoutedEventArgs e) {
			this.Log(LogLevel.Verbose, "Loaded");

			LoadModel();

			// These handlers are attached after LoadModel sets the checkbox, so the first
			// visibility is set directly in LoadModel instead of through them.
			GetServerNameCheckBox.Unchecked += ((object control, RoutedEventArgs args)=>{
				GroupBoxLicenseServerName.Visibility = Visibility.Collapsed;
			});
			GetServerNameCheckBox.Checked += ((object control, RoutedEventArgs args) =>
			{ 
				GroupBoxLicenseServerName.Visibility = Visibility.Visible;
			});

		}

		private App App { get { return App.Current; } }
		private Model Model { get { return this.App.Model; } }

		private void LoadModel() {
			// The combo box is filled before any values are read, because SaveModel later reads
			// its selected item.
			Model.InstallModel.PrepareComboBox(ProtocolTypeComboBox);

			ServerNameTextBox.Text = Model.InstallModel.ServerLocation;
			GetServerNameCheckBox.IsChecked = Model.InstallModel.GetServerName;
			GroupBoxLicenseServerName.Visibility = Model.InstallModel.GetServerName ? Visibility.Visible : Visibility.Collapsed;
			ServerNameTextBox.Text = Model.InstallModel.ServerLocation;

			this.Log(LogLevel.Verbose, "Model loaded.");
		}

		private void SaveModel() {
			Model.InstallModel.GetServerName = GetServerNameCheckBox.IsChecked == true;
			Model.InstallModel.ServerLocation = ServerNameTextBox.Text;
			// Expects the selected item to be a ComboBoxItem whose Tag holds the protocol string.
			Model.InstallModel.ProtocolType = (string)( (ComboBoxItem)ProtocolTypeComboBox.SelectedItem).Tag;
			this.Log(LogLevel.Verbose, "Model saved.");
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
