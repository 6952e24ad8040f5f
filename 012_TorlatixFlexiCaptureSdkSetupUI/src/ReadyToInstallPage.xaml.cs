/*
 * Shows a read-only summary of the install settings before installation starts. The constructor
 * hides the license server, protocol and customer project ID groups when the model does not use
 * them. Each Loaded refreshes the text fields from Model.InstallModel, and the buttons hand
 * control to Model.PageExit without writing anything back.
 */
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
  /// <summary>
  /// Interaction logic for ReadyToInstallPage.xaml
  /// </summary>
  public partial class ReadyToInstallPage : UserControl
  {
    public ReadyToInstallPage()
    {
      Loaded += Page_Loaded;
      Unloaded += (object sender, RoutedEventArgs e) => this.Log(LogLevel.Verbose, "Unloaded");
      
      InitializeComponent();

      // Visibility is decided once at construction, so a later change to these flags does not
      // affect an existing page.
      if (!Model.InstallModel.GetServerName)
      {
        GroupLicenseServer.Visibility = Visibility.Collapsed;
        GroupProtocolType.Visibility = Visibility.Collapsed;
      }

      if (!Model.InstallModel.IsCpIdRequired)
      {
        GroupCustomerProjectId.Visibility = Visibility.Collapsed;
      }
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      this.Log(LogLevel.Verbose, "Loaded");

      LoadModel();
    }

    #region Properties

    private App App { get { return App.Current; } }
    private Model Model { get { return App.Model; } }
    #endregion

    #region Model
    private void LoadModel()
    {

      CustomerProjectId.Text = Model.InstallModel.CustomerProjectID;
      Location.Text = Model.InstallModel.Location;
      ServerName.Text = Model.InstallModel.ServerLocation;
      // The stored protocol value is used as a key into InstallModel.ProtocolTypes to get its
      // display text.
      ProtocolType.Text = InstallModel.ProtocolTypes[Model.InstallModel.ProtocolType];

      this.Log(LogLevel.Verbose, "Model loaded.");
    }
    #endregion


    #region Events

    private void BackButton_Click(object sender, RoutedEventArgs e)
    {
      this.Log(LogLevel.Verbose, "BackButton_Click");
      Model.PageExit(this, UiStateProcessor.PageExit.Back);
    }

    private void NextButton_Click(object sender, RoutedEventArgs e)
    {
      this.Log(LogLevel.Verbose, "NextButton_Click");
      Model.PageExit(this, UiStateProcessor.PageExit.Next);
    }

    /// <summary>
    /// Cancel goes through the same PageExit path as Back and Next.
    /// </summary>
    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
      this.Log(LogLevel.Verbose, "CancelButton_Click");
      Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
    }
    #endregion


  }
}
