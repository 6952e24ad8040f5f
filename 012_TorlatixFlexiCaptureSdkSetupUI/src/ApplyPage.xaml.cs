/*
 * Runs the install or uninstall on the engine and shows its progress. Once the page is loaded, it
 * subscribes to the engine's apply, cache and execute events and starts Engine.Apply. Each handler
 * passes its event to the Model first, then updates the text blocks and progress bar through
 * Dispatcher.Invoke on the page's thread. CurrentStage and currentPackageId are shared by the
 * acquire, verify and execute handlers and stop repeated events for one package from adding
 * duplicate summary lines. When apply completes, the Next button is enabled and the Model is asked
 * to leave the page automatically.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using static Torlatix.FlexiCaptureSdk.Setup.UI.UiStateProcessor;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    /// Interaction logic for ApplyPage.xaml
    /// </summary>
    public partial class ApplyPage
    {
        /// <summary>
        /// Moves from Starting to Acquiring, Verifying or Packages, and is changed only inside
        /// Dispatcher.Invoke on the page's thread.
        /// </summary>
        private InstallStage CurrentStage = InstallStage.Starting;
        private string currentPackageId = string.Empty;
        private enum InstallStage
        {
            Starting,
            Acquiring,
            Verifying,
            Packages,
        }

        public ApplyPage()
        {
            // Loaded starts the apply, so the engine does not run until the page is shown in its
            // window.
            Loaded += ApplyPage_Loaded;
            Unloaded += (object sender, RoutedEventArgs e) => this.Log(LogLevel.Verbose, nameof(Unloaded));

            InitializeComponent();

            if (Model.InstallAction == LaunchAction.Uninstall)
            {
                Title0.Text = Resource.Apply_Page_Uninstall_Title_0;
                Title1.Text = Resource.Apply_Page_Uninstall_Title_1;
            }
        }

        /// <summary>
        /// These resolve through App.Current on every access, so they return the live application
        /// objects only while App.Run is active.
        /// </summary>
        private App App => App.Current;
        private Engine Engine => App.Engine;
        private Model Model => App.Model;

        private void ApplyPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, nameof(ApplyPage_Loaded));

            // Every subscription is made before Engine.Apply so that early events such as
            // ApplyBegin are not missed.
            App.ApplyBegin += App_ApplyBegin;

            App.CacheAcquireBegin += App_CacheAcquireBegin;
            App.CacheAcquireProgress += App_CacheAcquireProgress;
            App.CacheAcquireComplete += App_CacheAcquireComplete;

            App.CachePackageBegin += App_CachePackageBegin;
            App.CachePackageComplete += App_CachePackageComplete;

            App.CacheBegin += App_CacheBegin;
            App.CacheComplete += App_CacheComplete;

            App.CacheVerifyBegin += App_CacheVerifyBegin;
            App.CacheVerifyComplete += App_CacheVerifyComplete;

            App.ExecutePackageBegin += App_ExecutePackageBegin;
            App.ExecutePackageComplete += App_ExecutePackageComplete;

            App.Progress += App_Progress;
            App.ExecuteProgress += App_ExecuteProgress;
            App.ExecuteMsiMessage += App_ExecuteMsiMessage;

            App.ApplyComplete += App_ApplyComplete;
            App.Error += App_Error;

            App.ExecuteFilesInUse += App_ExecuteFilesInUse;

            // Requires Parent to be a Window; that window's native handle becomes the parent for
            // any UI the engine shows.
            Engine.Apply(new WindowInteropHelper(Parent as Window).Handle);
        }

        private void App_CacheBegin(object sender, CacheBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, nameof(App_CacheBegin) + $" result={e.Result}");
        }

        private void App_CachePackageComplete(object sender, CachePackageCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, nameof(App_CachePackageComplete) + $"  id={e.PackageId}  status={e.Status}   result={e.Result}");
            Model.OnCachePackageComplete(e);
        }

        private void App_CachePackageBegin(object sender, CachePackageBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, nameof(App_CachePackageBegin) + $"  id={e.PackageId}  result={e.Result}");
        }

        private void App_CacheComplete(object sender, CacheCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, nameof(App_CacheComplete) + $"  status={e.Status} ");
        }

        private void App_ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            Model.OnApplyBegin(e);
            Dispatcher.Invoke(() =>
            {
                StageTextBlock.Text = Resource.Apply_Begin;                
                StatusTextBlock.Text = string.Empty;
                // The summary starts with the same text as the stage line, and each later stage
                // line is appended after it.
                SummaryTextBlock.Text = Resource.Apply_Begin;
            });
        }

        private void App_CacheAcquireBegin(object sender, CacheAcquireBeginEventArgs e)
        {
            Model.OnCacheAcquireBegin(e);
            Dispatcher.Invoke(() =>
            {
                StageTextBlock.Text = string.Format(Resource.Apply_Acquire, App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageOrContainerId));
                StatusTextBlock.Text = Path.GetFileName(e.Source);

                // A summary line is added only when the stage or the package changes; repeated
                // acquire events for the same package update just the stage and status text. The
                // appended text first ends the previous line with the completion marker, then
                // starts the new stage line.
                if (CurrentStage != InstallStage.Acquiring || currentPackageId != e.PackageOrContainerId)
                {
                    currentPackageId = e.PackageOrContainerId;
                    CurrentStage = InstallStage.Acquiring;
                    SummaryTextBlock.Text += $"  {Resource.Apply_Complete}\r\n{StageTextBlock.Text}";
                }
            });
        }

        private void App_CacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            Model.OnCacheAcquireProgress(e);
            Dispatcher.Invoke(() =>
            {
                // Acquisition fills the first half of the bar by integer halving, so 41 percent
                // shows as 20.
                StatusProgressBar.Value = e.OverallPercentage / 2;
            });
        }

        private void App_CacheAcquireComplete(object sender, CacheAcquireCompleteEventArgs e)
        {
            Model.OnCacheAcquireComplete(e);
        }

        private void App_CacheVerifyBegin(object sender, CacheVerifyBeginEventArgs e)
        {
            Model.OnCacheVerifyBegin(e);
            Dispatcher.Invoke(() =>
            {
                // While the stage is Acquiring, verify events change neither the stage nor the
                // summary, and since the status is set only in the Verifying stage they show
                // nothing. Verification lines appear only when a verify begins from Starting,
                // Verifying or Packages.
                if (CurrentStage != InstallStage.Acquiring)
                {
                    if (CurrentStage != InstallStage.Verifying || currentPackageId != e.PackageId)
                    {
                        currentPackageId = e.PackageId;
                        CurrentStage = InstallStage.Verifying;
                        StageTextBlock.Text = string.Format(Resource.Apply_Verify, App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId));
                        SummaryTextBlock.Text += $"  {Resource.Apply_Complete}\r\n{StageTextBlock.Text}";
                    }
                }

                if (CurrentStage == InstallStage.Verifying)
                {
                    StatusTextBlock.Text = e.PayloadId;
                }
            });
        }

        private void App_CacheVerifyComplete(object sender, CacheVerifyCompleteEventArgs e)
        {
            Model.OnCacheVerifyComplete(e);
        }

        private void App_ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            Model.OnExecutePackageBegin(e);
            Dispatcher.Invoke(() =>
            {
                // Every execute begin adds a summary line with no duplicate check; the wording
                // depends on whether the Model's action is uninstall.
                CurrentStage = InstallStage.Packages;
                var packageName = App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId);
                var stageMessage = string.Format(Model.InstallAction == LaunchAction.Uninstall ? Resource.Apply_Package_Uninstall : Resource.Apply_Package_Install, packageName);
                SummaryTextBlock.Text += $"  {Resource.Apply_Complete}\r\n{stageMessage}";
                StageTextBlock.Text = stageMessage;
                StatusTextBlock.Text = string.Empty;
            });
        }

        private void App_Progress(object sender, ProgressEventArgs e)
        {
            Model.OnApplyProgress(e);
        }

        private void App_ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            Model.OnExecuteProgress(e);
            Dispatcher.Invoke(() =>
            {
                // Execution fills the second half of the bar: 40 percent shows as 50 + 20 = 70,
                // and 100 percent fills it completely.
                StatusProgressBar.Value = 50 + (e.OverallPercentage / 2);
            });
        }

        private void App_ExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            Dispatcher.Invoke(() =>
            {
                // Messages of either of these two types are ignored; any other type replaces the
                // status line with its text after the prefix.
                if ((int)e.MessageType != 0x9000000 &&
                    (int)e.MessageType != 0xB000000)
                {
                    StatusTextBlock.Text = ParseMsiMessage(e.Message);
                }
            });
        }

        private string ParseMsiMessage(string message)
        {
            // Drops everything up to and including the first ": ", so "Status: Copying files"
            // becomes "Copying files"; text without that separator comes back unchanged.
            var index = message.IndexOf(": ");
            return index < 0 ? message : message.Substring(index + 2);
        }

        private void App_ExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            Model.OnExecutePackageComplete(e);
            // HasErrors is read after the Model has processed this package's result; when it is
            // set, the Model's error message goes into both the status line and the summary.
            if (Model.HasErrors)
            {
                Dispatcher.Invoke(() =>
                {
                    StatusTextBlock.Text = Model.ErrorMessage;
                    SummaryTextBlock.Text += $"\r\n  {Model.ErrorMessage}\r\n";
                });
            }
        }

        private void App_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            Model.OnApplyComplete(e);
            Dispatcher.Invoke(() =>
            {
                // Forces the bar to 100 and closes the last summary line; the status line is
                // replaced with the Model's error message whatever the outcome.
                StatusProgressBar.Value = 100;
                StageTextBlock.Text = Resource.Apply_Complete;
                StatusTextBlock.Text = Model.ErrorMessage;
                SummaryTextBlock.Text += $"  {Resource.Apply_Complete}\r\n";
                NextButton.IsEnabled = true;
            });

            // Runs on the calling thread only after the UI update has finished, because the
            // Dispatcher.Invoke above is synchronous.
            Model.PageExit(this, PageExit.NextAuto);
        }

        private void App_ExecuteFilesInUse(object sender, ExecuteFilesInUseEventArgs e)
        {
            // Only non-blank file names are collected, each on its own line, and the list is only
            // logged.
            var filesSb = new StringBuilder();
            foreach (var file in e.Files)
            {
                if (!string.IsNullOrWhiteSpace(file))
                {
                    filesSb.Append("\r\n" + file);
                }
            }

            this.Log(LogLevel.Standard, "Files in use are detected: \r\n" + filesSb);
        }

        private void App_Error(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs e)
        {
            Model.OnApplyError(e);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The return value of CanCloseFrame is not used; IsCancelled is read afterwards to
            // decide the button state.
            Model.CanCloseFrame();
            if (Model.IsCancelled)
            {
                // Disabling the clicked button once cancellation is recorded stops it from
                // requesting cancellation again.
                if (sender is Button button)
                {
                    button.IsEnabled = false;
                }
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Leaves the page on the user's click, as opposed to the automatic exit requested in
            // App_ApplyComplete.
            Model.PageExit(this, PageExit.Next);
        }
    }
}
