/*
 * Code-behind for a wizard page that has only Back and Next buttons. It reads and stores nothing.
 * Each button logs the click and passes this page and the chosen direction to Model.PageExit,
 * which picks the next step.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows;
using System.Windows.Controls;

using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
  /// <summary>
  /// Interaction logic for EmptyCpidPage.xaml
  /// </summary>
  public partial class EmptyCpidPage : UserControl
  {
    public EmptyCpidPage()
    {
      Loaded += Page_Loaded;
      Unloaded += (object sender, RoutedEventArgs e) => this.Log(LogLevel.Verbose, "Unloaded");
      InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      this.Log(LogLevel.Verbose, "Loaded");
    }

    #region Properties

    /// <summary>
    /// Both properties resolve through App.Current on every access, so the page keeps no model
    /// reference of its own.
    /// </summary>
    private App App { get { return App.Current; } }
    private Model Model { get { return App.Model; } }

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
    #endregion
  }
}
