/*
 * Lets the user choose whether the samples folder is deleted. On each Loaded the two choices are
 * set from Model.InstallModel.DeleteSamplesFolder, and the explanatory text is filled with
 * InstallModel.SamplesFolderPath. Back and Next write the choice back before calling
 * Model.PageExit.
 */
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
  /// <summary>
  /// Interaction logic for RemoveSamplesFolderPage.xaml
  /// </summary>
  public partial class RemoveSamplesFolderPage : UserControl
  {
    public RemoveSamplesFolderPage()
    {
      Loaded += Page_Loaded;
      Unloaded += (object sender, RoutedEventArgs e) => this.Log(LogLevel.Verbose, "Unloaded");
      InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      this.Log(LogLevel.Verbose, "Loaded");

      LoadModel();

      Text_1.Text = string.Format(Resource.Remove_Samples_Folder_Page_Text_1, InstallModel.SamplesFolderPath);
    }
    #region Model
    private void LoadModel()
    {
      BtnDeleteSamples.IsChecked = Model.InstallModel.DeleteSamplesFolder;
      // Keep is set as the inverse of Delete, so exactly one of the two is checked after loading.
      BtnKeepFiles.IsChecked = (BtnDeleteSamples.IsChecked == false);
      this.Log(LogLevel.Verbose, "Model loaded.");
    }
    private void SaveModel()
    {
      // IsChecked is a nullable bool, so comparing with true treats an unset state as keep.
      Model.InstallModel.DeleteSamplesFolder = (BtnDeleteSamples.IsChecked == true);
      this.Log(LogLevel.Verbose, "Model saved.");
    }
    #endregion
    #region Properties

    private App App { get { return App.Current; } }
    private Model Model { get { return App.Model; } }
    #endregion

    #region Events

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

    /// <summary>
    /// Cancel skips SaveModel, so the choice made on this page is not written to the model.
    /// </summary>
    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
      this.Log(LogLevel.Verbose, "CancelButton_Click");
      Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
    }
    #endregion


  }
}
