/*
 * Shows the progress of the engine's apply phase: once the page is loaded, it subscribes to the
 * engine's cache, execute, progress and completion events and then starts Engine.Apply. Each
 * handler first passes its event to the Model and then updates the text blocks and progress bar
 * through Dispatcher.Invoke, since those controls belong to the page's UI thread. CurrentStage and
 * currentPackageId remember which phase and package were last announced, so a summary line is
 * appended only when one of them changes. When apply completes, the page enables Next and asks the
 * model to move on automatically.
 */
namespace Torlatix.LicenseServer.Setup.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using IO = System.IO;

    public partial class ApplyPage : UserControl
    {
        /// <summary>
        /// CurrentStage begins as Starting, the enum's default value.
        /// </summary>
        enum InstallStage
        {
            Starting,
            Acquiring,
            Verifying,
            Packages
        }

        InstallStage CurrentStage;

        /// <summary>
        /// Id of the package or container last added to the summary; incoming ids are compared with
        /// it to avoid duplicate lines.
        /// </summary>
        string currentPackageId = string.Empty;

        public ApplyPage()
        {
            this.Loaded += ApplyPage_Loaded;
            this.Unloaded += (s, e) => {
                this.Log(LogLevel.Verbose, "Unloaded");
            };

            InitializeComponent();
            // Runs after InitializeComponent because Title0 and Title1 exist only once the XAML is
            // loaded; an install keeps the titles from the XAML.
            if (this.Model.InstallAction == LaunchAction.Uninstall)
            {
                Title0.Text = Resource.Apply_Page_Uninstall_Title_0;
                Title1.Text = Resource.Apply_Page_Uninstall_Title_1;
            }
        }

        private App App
        {
            get
            {
                return App.Current;
            }
        }

        private Engine Engine
        {
            get
            {
                return this.App.Engine;
            }
        }

        private Model Model
        {
            get
            {
                return this.App.Model;
            }
        }

        private void ApplyPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "ApplyPage_Loaded");
            this.App.ApplyBegin += App_ApplyBegin;
            this.App.CacheAcquireBegin += App_CacheAcquireBegin;
            this.App.CacheAcquireProgress += App_CacheAcquireProgress;
            this.App.CacheAcquireComplete += App_CacheAcquireComplete;
            this.App.CacheVerifyBegin += App_CacheVerifyBegin;
            this.App.CacheVerifyComplete += App_CacheVerifyComplete;
            this.App.ExecutePackageBegin += App_ExecutePackageBegin;
            this.App.ExecutePackageComplete += App_ExecutePackageComplete;
            this.App.Progress += App_Progress;
            this.App.ApplyComplete += App_ApplyComplete;
            this.App.Error += App_Error;

            // Handlers are attached before Apply starts so that no early event is missed; the cast
            // requires the page's Parent to be a Window, whose native handle the engine receives.
            Engine.Apply(new WindowInteropHelper((Window)this.Parent).Handle);
        }

        private void App_ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            this.Model.OnApplyBegin(e);
            Dispatcher.Invoke(new System.Action(() =>
            {
                StageTextBlock.Text = Resource.Apply_Begin;
                StatusTextBlock.Text = string.Empty;
                SummaryTextBlock.Text = Resource.Apply_Begin;
            }));
        }

        private void App_CacheAcquireBegin(object sender, CacheAcquireBeginEventArgs e)
        {
            this.Model.OnCacheAcquireBegin(e);
            Dispatcher.Invoke(new System.Action(() =>
            {
                StageTextBlock.Text = string.Format(Resource.Apply_Acquire, this.App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageOrContainerId));
                StatusTextBlock.Text = IO.Path.GetFileName(e.Source);
                // A summary line is added only when acquisition starts or moves to another package
                // or container. Each new line first closes the previous one with the completion
                // text, so repeated begin events for the same id only refresh the stage and status
                // text.
                if (CurrentStage != InstallStage.Acquiring || this.currentPackageId != e.PackageOrContainerId)
                {
                    this.currentPackageId = e.PackageOrContainerId;
                    CurrentStage = InstallStage.Acquiring;
                    SummaryTextBlock.Text += "  " + Resource.Apply_Complete + "\r\n" + StageTextBlock.Text;
                }
            }));
        }

        private void App_CacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            this.Model.OnCacheAcquireProgress(e);
            Dispatcher.Invoke(new System.Action(() =>
            {
                // Acquisition fills the first half of the bar: an OverallPercentage of 60 gives
                // 30.
                StatusProgressBar.Value = e.OverallPercentage / 2;
            }));
        }

        private void App_CacheAcquireComplete(object sender, CacheAcquireCompleteEventArgs e)
        {
            this.Model.OnCacheAcquireComplete(e);
        }

        private void App_CacheVerifyBegin(object sender, CacheVerifyBeginEventArgs e)
        {
            this.Model.OnCacheVerifyBegin(e);
            Dispatcher.Invoke(new System.Action(() =>
            {
                // Verification reported while the page is still in the acquiring stage adds
                // nothing to the summary; otherwise a line appears each time the package id
                // changes.
                if (CurrentStage != InstallStage.Acquiring)
                {
                    if (CurrentStage != InstallStage.Verifying || this.currentPackageId != e.PackageId)
                    {
                        this.currentPackageId = e.PackageId;
                        CurrentStage = InstallStage.Verifying;
                        StageTextBlock.Text = string.Format(Resource.Apply_Verify, this.App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId));
                        SummaryTextBlock.Text += "  " + Resource.Apply_Complete + "\r\n" + StageTextBlock.Text;
                    }
                }

                // The payload id is shown only when verifying is the current stage, so during
                // acquisition the status keeps the acquired file name.
                if (CurrentStage == InstallStage.Verifying)
                {
                    StatusTextBlock.Text = e.PayloadId;
                }
            }));
        }

        private void App_CacheVerifyComplete(object sender, CacheVerifyCompleteEventArgs e)
        {
            this.Model.OnCacheVerifyComplete(e);
        }

        private void App_ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            this.Model.OnExecutePackageBegin(e);
            Dispatcher.Invoke(new System.Action(() =>
            {
                // Every package execution adds its own line, whatever stage came before it.
                CurrentStage = InstallStage.Packages;
                string displayPackageName = this.App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId);
                string actionDescription = string.Format(
                    (this.Model.InstallAction == LaunchAction.Uninstall) ? Resource.Apply_Package_Uninstall : Resource.Apply_Package_Install,
                    displayPackageName);
                SummaryTextBlock.Text += "  " + Resource.Apply_Complete + "\r\n" + actionDescription;
                StageTextBlock.Text = actionDescription;
                StatusTextBlock.Text = string.Empty;
            }));
        }

        private void App_Progress(object sender, ProgressEventArgs e)
        {
            this.Model.OnApplyProgress(e);
            Dispatcher.Invoke(new System.Action(() =>
            {
                // Execution fills the second half of the bar: an OverallPercentage of 60 gives 50
                // + 30 = 80, continuing from the 50 where acquisition stopped.
                StatusProgressBar.Value = 50 + (e.OverallPercentage / 2);
            }));
        }

        private void App_ExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            this.Model.OnExecutePackageComplete(e);

            // The error text is shown only when the model reports errors after recording this
            // package's result.
            if (this.Model.HasErrors)
            {
                Dispatcher.Invoke(new System.Action(() =>
                {
                    StatusTextBlock.Text = this.Model.ErrorMessage;
                    SummaryTextBlock.Text += "\r\n  " + this.Model.ErrorMessage + "\r\n";
                }));
            }
        }

        private void App_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            this.Model.OnApplyComplete(e);

            Dispatcher.Invoke(new System.Action(() =>
            {
                // The bar is set to 100 and the stage reads complete whether or not errors
                // occurred; the status line carries the model's error message.
                StatusProgressBar.Value = 100;
                StageTextBlock.Text = Resource.Apply_Complete;
                StatusTextBlock.Text = this.Model.ErrorMessage;
                SummaryTextBlock.Text += "  " + Resource.Apply_Complete + "\r\n";
                NextButton.IsEnabled = true;
            }));

            // Because Invoke is synchronous, the UI is already updated when this runs; NextAuto
            // asks the model to leave the page without a click, and the enabled Next button offers
            // the same exit by hand.
            this.Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        private void App_Error(object sender, ErrorEventArgs e)
        {
            this.Model.OnApplyError(e);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The button is disabled only when the model reports IsCancelled after CanCloseFrame,
            // which prevents further cancel clicks.
            this.Model.CanCloseFrame();

            if (this.Model.IsCancelled)
            {
                var button = sender as Button;
                if (button != null)
                {
                    button.IsEnabled = false;
                }
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }
    }
}
