/*
 * Drives a WiX bootstrapper setup by reacting to the engine's detect, plan, cache and apply
 * callbacks and deciding the launch action, package request states and feature states. During
 * detection it fills InstallModel with packages, features, related bundles and related MSI
 * products, then applies launch conditions and the command line. During planning it sets each
 * package's requested state and each MSI feature's state from InstallModel. During apply it
 * records the first error and its log file and turns a user cancel into Result.Cancel on the next
 * callback. Two flags shared across phases decide whether the window may close and whether the
 * user must confirm first.
 */
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows;
using PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState;

namespace Torlatix.LicenseServer.Setup.UI
{
    public class Model
    {
        /// <summary>
        /// Reads the engine from App.Current on every access, so it holds no reference of its own.
        /// </summary>
        private Engine Engine
        {
            get { return App.Current.Engine; }
        }

        private bool _isCancelled;
        /// <summary>
        /// Each phase start (detect, plan, apply) resets _needConfirmCancel to this value; only
        /// AllowCloseFrame clears it.
        /// </summary>
        private const bool NeedConfirmCancelDefault = true;

        private LaunchAction installAction;
        private bool _isUnsupportedVersionInstalled;
        /// <summary>
        /// Set from UserCommandLine.ToModel during a fresh install and passed to
        /// InstallModel.SetDefaults.
        /// </summary>
        public bool WasModulesUsed;
        private InstallCost InstallCost;
        private readonly UiStateProcessor _uiStateProcessor;
        private bool isBundleUpgradeDetected;
        private bool IsBundleInstalled;

        public bool IsExtractMode;

        public bool IsFullUIMode
        {
            // Extract mode counts as non-full UI even when the display is Full, so parameter
            // errors go to ErrorMessage instead of a message box.
            get { return App.Current.Command.Display == Display.Full && !IsExtractMode; }
        }

        public bool IsSilentMode
        {
            get { return App.Current.Command.Display == Display.None; }
        }

        public string Location
        {
            get { return InstallModel.Location; }
        }

        internal bool IsProductInstalled
        {
            get { return InstallModel.IsProductInstalled; }
        }

        internal bool IsVirtualMachineDetected
        {
            get;
            private set;
        }

        public bool IsCancelled
        {
            get { return _isCancelled; }
            // Setting true also records Resource.Apply_Cancel as the error; because ErrorMessage
            // keeps only its first value, an earlier error stays if one exists.
            private set
            {
                _isCancelled = value;
                if (_isCancelled)
                {
                    this.Log(LogLevel.Verbose, "Operation cancelled");
                    ErrorMessage = Resource.Apply_Cancel;
                }
            }
        }

        public LaunchAction InstallAction
        {
            get { return installAction; }
            set
            {
                // Logs the old and new action, e.g. "Install" to "Repair", before the field
                // changes.
                this.Log(LogLevel.Verbose, string.Format(Resource.Change_Property, "InstallAction", installAction, value));
                installAction = value;
            }
        }

        private bool IsUnsupportedVersionInstalled
        {
            get { return _isUnsupportedVersionInstalled; }
            set
            {
                _isUnsupportedVersionInstalled = value;
                // Only the true case is logged; LaunchConditions reads this flag and rejects
                // Install or Unknown actions.
                if (_isUnsupportedVersionInstalled) 
                    this.Log(LogLevel.Verbose, Resource.Another_Product_Version_Installed);
            }
        }

        internal InstallModel InstallModel = new InstallModel();

        private bool _needConfirmCancel = NeedConfirmCancelDefault;
        /// <summary>
        /// True only outside the detect, plan and apply phases; CanCloseFrame returns it.
        /// </summary>
        private bool _canCloseFrameNow = true;
        private CommandLine UserCommandLine = new CommandLine();

        private string _errorMessage = string.Empty;

        public bool IsOutOfDiskSpace
        {
            // Uninstall never reports a shortage, whatever InstallCost computes.
            get { return InstallAction != LaunchAction.Uninstall && InstallCost.IsOutOfDiskSpace(); }
        }

        public string OutOfDiskSpaceInfo
        {
            get { return InstallCost.GetOutOfDiskSpaceInfo(); }
        }

        public Model()
        {
            // The state processor is created first and receives this model before InstallAction
            // and InstallCost are set.
            _uiStateProcessor = new UiStateProcessor(this);

            InstallAction = App.Current.Command.Action;
            this.Log(LogLevel.Verbose, "Action at start is " + InstallAction);

            InstallCost = new InstallCost(this);

            ProductLanguage = 1033;
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            // Only the first non-empty value is stored; later assignments are ignored, but each
            // one logs the stored message. For example, after a package error, a later cancel
            // still leaves the package error in place.
            private set
            {
                if (string.IsNullOrEmpty(_errorMessage)) _errorMessage = value;
                this.Log(LogLevel.Error, "*** ERROR: " + _errorMessage);
            }
        }

        public bool HasErrors
        {
            get { return !string.IsNullOrEmpty(ErrorMessage); }
        }

        public string LastLogFile
        {
            get; set;
        }

        public int ProductLanguage
        {
            get; set;
        }

        public bool IsBundleUpgradeRequired
        {
            get { return isBundleUpgradeDetected; }
        }

        public void OnDetectBegin(DetectBeginEventArgs e)
        {
            // Detection makes the window uncloseable and re-enables cancel confirmation until
            // OnDetectComplete.
            IsBundleInstalled = e.Installed;
            LastLogFile = App.Current.Engine.StringVariables["WixBundleLog"];
            _needConfirmCancel = NeedConfirmCancelDefault;
            _canCloseFrameNow = false;
        }
        
        public void OnDetectPackageBegin(string package)
        {
            InstallModel.AddPackage(package);
        }

        public void OnDetectFeature(string package, string feature, FeatureState state)
        {
            InstallModel.AddFeature(package, feature, state);
        }

        public void OnDetectPackageComplete(string package, PackageState state)
        {
            InstallModel.AddPackageState(package, state);
        }

        public void OnDetectRelatedBundle(DetectRelatedBundleEventArgs e)
        {
            // A related bundle that is a downgrade or the same version blocks only a fresh
            // install.
            if (e.Operation == RelatedOperation.Downgrade || e.Operation == RelatedOperation.None)
            {
                if (InstallAction == LaunchAction.Install)
                {
                    IsUnsupportedVersionInstalled = true;
                }
            }
            else if (e.Operation == RelatedOperation.MajorUpgrade && InstallAction == LaunchAction.Install)
            {
                // A major upgrade also blocks an explicit install; for any other action it marks
                // the bundle upgrade instead. Other operations change nothing.
                IsUnsupportedVersionInstalled = true;
            }
            else if (e.Operation == RelatedOperation.MajorUpgrade)
            {
                // An older version of this bundle is to be replaced, so the update pages are shown.
                isBundleUpgradeDetected = true;
            }
        }

        public void OnDetectRelatedMsiPackage(DetectRelatedMsiPackageEventArgs e)
        {
            // The update operation is stored for every related package before any filtering on the
            // package ID.
            InstallModel.SetPackageUpdateOperation(e.PackageId, e.Operation);

            if (e.Operation == RelatedOperation.Downgrade || e.Operation == RelatedOperation.None)
            {
                if (InstallAction == LaunchAction.Install
                    && e.PackageId.Equals("LicenseServer"))
                {
                    IsUnsupportedVersionInstalled = true;
                }
            }
            else if (e.Operation == RelatedOperation.MajorUpgrade
                    && e.PackageId.Equals("LicenseServer"))
            {
                // Only a major upgrade of the LicenseServer package records the related package
                // and reads the installed product's feature states.
                InstallModel.AddRelatedPackage(e.PackageId, e.Operation);
                DetectRelatedMsiPackageFeaturesState(e);
            }
        }

        private void DetectRelatedMsiPackageFeaturesState(DetectRelatedMsiPackageEventArgs e)
        {
            var productCode = e.ProductCode;
            var operation = e.Operation;
            var name = e.PackageId;
            var version = e.Version;

            // Repeats the caller's check, so the method is a no-op for anything but a major
            // upgrade.
            if (operation != RelatedOperation.MajorUpgrade)
                return;

            // Queries Windows Installer by product code; when the product is not installed, the
            // method returns without adding any related features.
            var productInstallation = new ProductInstallation(productCode);
            if (!productInstallation.IsInstalled)
            {
                this.Log(LogLevel.Verbose, "Migrating Package " + name + ", which is not installed, so marking it and it's features as Absent");
                return;
            }

            this.Log(LogLevel.Verbose, "Detect features of related package " + name);
            foreach (var feature in productInstallation.Features)
            {
                FeatureState featureState;
                // Maps Windows Installer states one to one; any other state, such as broken or
                // unknown, becomes FeatureState.Unknown.
                switch (feature.State)
                {
                    case InstallState.Local:
                        featureState = FeatureState.Local;
                        break;
                    case InstallState.Source:
                        featureState = FeatureState.Source;
                        break;
                    case InstallState.Absent:
                        featureState = FeatureState.Absent;
                        break;
                    case InstallState.Advertised:
                        featureState = FeatureState.Advertised;
                        break;
                    default:
                        featureState = FeatureState.Unknown;
                        break;
                }

                InstallModel.AddRelatedFeature(name, feature.FeatureName, featureState);
                this.Log(LogLevel.Verbose, string.Format("Feature {0} state: {1}", feature.FeatureName, featureState));
            }
        }

        public void OnDetectComplete()
        {
            _canCloseFrameNow = true;
            _needConfirmCancel = NeedConfirmCancelDefault;
            try
            {
                // The general command-line settings are applied first, because IsExtractMode is
                // read right after this call.
                UserCommandLine.GeneralToModel(this);
                if (IsExtractMode)
                {
                    // Extract mode skips the launch conditions and plans a layout instead.
                    InstallAction = LaunchAction.Layout;
                    UserCommandLine.ToModel(InstallModel, true);
                }
                else
                {
                    // Throws UserMessageException when the action cannot run; the catch below
                    // turns it into ErrorMessage and skips the rest.
                    LaunchConditions();
                    // When a bundle upgrade is pending, neither the action nor the install model
                    // is changed here.
                    if (!IsBundleUpgradeRequired)
                    {
                        if (!IsProductInstalled)
                        {
                            // A product that is not installed always gets Install, whatever the
                            // command line asked for.
                            InstallAction = LaunchAction.Install;
                            WasModulesUsed = UserCommandLine.ToModel(InstallModel, true);
                            InstallModel.SetDefaults(WasModulesUsed);
                            try
                            {
                                // If the check throws, IsVirtualMachineDetected keeps its default
                                // of false.
                                IsVirtualMachineDetected = CppMethods.IsVirtualMachine();
                            }
                            catch (Exception ex)
                            {
                                // A failed check counts the machine as physical.
                                this.Log(LogLevel.Error, ex.ToString());
                            }
                        }
                        else
                        {
                            // An Install request on an installed product becomes Repair without
                            // full UI; in full UI it is left for the pages to decide.
                            if (InstallAction == LaunchAction.Install && !IsFullUIMode) InstallAction = LaunchAction.Repair;
                            InstallModel.RestoreFromRegistry();
                        }
                    }
                }
            }
            catch (UserMessageException umex)
            {
                ErrorMessage = umex.Message;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                this.Log(LogLevel.Error, ex.ToString());
            }
        }

        private void LaunchConditions()
        {
            if (IsUnsupportedVersionInstalled)
            {
                // Unknown is rejected as well, so an unsupported version blocks any run that has
                // not settled on another action.
                if ((InstallAction == LaunchAction.Install) || (InstallAction == LaunchAction.Unknown))
                {
                    throw new UserMessageException(Resource.Another_Product_Version_Installed);
                }
            }

            if (InstallAction == LaunchAction.Uninstall)
            {
                if (!IsBundleInstalled)
                {
                    throw new UserMessageException(Resource.Detect_Nothing_Install);
                }
            }
            else if (InstallAction == LaunchAction.Repair)
            {
                // Repair needs both the bundle and the product registered, while Uninstall needs
                // only the bundle.
                if (!IsBundleInstalled || !IsProductInstalled)
                {
                    throw new UserMessageException(Resource.Detect_Nothing_Install);
                }
            }
        }

        //Return true for safe transit
        public bool CheckAndTransit(Type page)
        {
            // A failed check blocks the page change only in full UI, after a message box. In
            // silent or basic UI the message becomes ErrorMessage and true is still returned, so
            // the flow goes on with the error recorded.
            try
            {
                CheckCorrectParameters(page);
            }
            catch (UserMessageException ex)
            {
                if (IsFullUIMode)
                {
                    App.Current.ShowMessage(ex.Message, ex.Caption, System.Windows.Forms.MessageBoxButtons.OK);
                    return false;
                }
                else
                {
                    ErrorMessage = ex.Message;
                }
            }
            return true;
        }

        private void CheckCorrectParameters(Type pageType)
        {
            // Uninstall needs no location or disk-space checks.
            if (InstallAction == LaunchAction.Uninstall)
                return;

            // True only when leaving DetectPage without full UI, where no details page has asked
            // the user for the folder.
            var installDirIsEmpty = !IsFullUIMode && pageType == typeof (DetectPage);
            if (pageType == typeof(InstallationDetailsPage) | installDirIsEmpty)
            {
                if (string.IsNullOrEmpty(Location))
                {
                    // The message names the field on the details page in full UI and the
                    // INSTALLDIR property otherwise.
                    throw new UserMessageException(string.Format(Resource.Error_Empty_Parameter,
                        (IsFullUIMode ? Resource.Installation_Details_Page_Destination_Folder : "INSTALLDIR")));
                }
            }

            if (IsExtractMode)
                return;

            if (installDirIsEmpty)
            {
                // Package states are refreshed from the model before the disk-space check, so that
                // InstallCost sees the current selection.
                InstallModel.UpdatePackagesFromModel(InstallAction == LaunchAction.Uninstall);
                if (IsOutOfDiskSpace)
                {
                    // The shortage details are appended after a blank line under the out-of-space
                    // title.
                    throw new UserMessageException(Resource.OutOfSpace_Page_Title_1 + "\n\n" + OutOfDiskSpaceInfo);
                }
            }
        }

        private FeatureState GetFeatureState(string packageId, string feature)
        {
            return InstallModel.GetFeatureState(packageId, feature);
        }

        private RelatedOperation GetPackageUpdateOperation(string packageId)
        {
            var operation = InstallModel.GetPackageUpdateOperation(packageId);
            this.Log(LogLevel.Verbose, packageId + " @@ >> update operation: " + operation);

            return operation;
        }

        public void OnPlanBegin()
        {
            _canCloseFrameNow = false;
            _needConfirmCancel = NeedConfirmCancelDefault;
            // Model choices go into engine variables before the engine asks for package and
            // feature states.
            InstallModel.UpdateEngineVariables();
        }

        private string _currentPlanPackageId;
        public void OnPlanPackageBegin(PlanPackageBeginEventArgs e)
        {
            // Kept so that OnPlanPackageComplete can check that its callback belongs to the same
            // package.
            _currentPlanPackageId = e.PackageId;

            // The .NET Framework redistributable is always requested Present, even in extract
            // mode.
            if (e.PackageId.Equals("NetFx461Redist"))
            {
                e.State = RequestState.Present;
            }
            else if (IsExtractMode)
            {
                // Extract mode requests no action for any other package; the MSI is unpacked
                // separately in OnPlanComplete.
                e.State = RequestState.None;
            }
            else if (InstallModel.IsConfigurablePackage(e.PackageId))
            {
                // Unrequested configurable packages are removed. Torlatix packages are repaired on
                // Repair, and the rest are made present. Packages that are not configurable keep
                // the engine's default state.
                if (!InstallModel.IsPackageRequested(e.PackageId))
                    e.State = RequestState.Absent;
                else if (InstallAction == LaunchAction.Repair && InstallModel.IsTorlatixPackage(e.PackageId))
                    e.State = RequestState.Repair;
                else
                    e.State = RequestState.Present;
            }

            // Overrides any state chosen above, extract mode included. The package is installed
            // only when it is not already local, drivers are wanted and the action is not
            // Uninstall; otherwise it is left alone.
            if (InstallModel.IsWibuPackage(e.PackageId))
            {
                if (!InstallModel.WibuPackage.IsLocal() && InstallModel.WibuDrivers && InstallAction != LaunchAction.Uninstall)
                    e.State = RequestState.Present;
                else
                    e.State = RequestState.None;
            }
        }

        public void OnPlanPackageComplete(PlanPackageCompleteEventArgs e)
        {
            // A completion for a package other than the last one begun is recorded as a detect
            // error.
            if (_currentPlanPackageId != e.PackageId)
            {
                ErrorMessage = string.Format(Resource.Detect_Error, e.PackageId);
                return;
            }
        }

        public void OnPlanMsiFeature(PlanMsiFeatureEventArgs e)
        {
            // Every MSI feature state comes from InstallModel, overriding the engine's proposal.
            e.State = GetFeatureState(e.PackageId, e.FeatureId);
        }


        public void OnPlanComplete(PlanCompleteEventArgs e)
        {
            _canCloseFrameNow = true;
            _needConfirmCancel = NeedConfirmCancelDefault;

            if (IsExtractMode)
            {
                try
                {
                    // Extraction targets only the LicenseServer MSI, unpacked into the chosen
                    // Location.
                    var msiExtractHelper = new MsiExtractHelper(App.Current, App.Current.BootstrapperApplicationData,
                        new Dictionary<string, string>
                        {
                            {"LicenseServer", Location},
                        });
                    msiExtractHelper.Extract();
                }
                catch (Exception ex)
                {
                    ErrorMessage = ex.Message;
                }
                // Extraction ends the run, so the window may close without confirmation even after
                // an error.
                AllowCloseFrame();
            }
        }

        private void CheckIsCancelled(ResultEventArgs e)
        {
            // Setting Result.Cancel on the event args tells the engine to stop the apply; the
            // progress, cache and execute handlers below call this so a confirmed cancel takes
            // effect at the next callback.
            if (IsCancelled) e.Result = Result.Cancel;
        }

        public void OnApplyBegin(ApplyBeginEventArgs e)
        {
            _needConfirmCancel = NeedConfirmCancelDefault;
            _canCloseFrameNow = false;
        }

        public void OnExecutePackageComplete(ExecutePackageCompleteEventArgs e)
        {
            // A nonzero status is a failure. Only the first failure sets the message and points
            // LastLogFile at that package's log variable, "WixBundleLog_" plus the package ID.
            if (e.Status != 0)
            {
                if (!HasErrors)
                {
                    ErrorMessage = string.Format(Resource.Apply_Error_Package, e.PackageId, "");
                    LastLogFile = Engine.StringVariables["WixBundleLog_" + e.PackageId];
                }
            }
            else
            {
                CheckIsCancelled(e);
            }
        }
        
        public void OnApplyComplete(ApplyCompleteEventArgs e)
        {
            // Apply is over, so closing no longer asks for confirmation.
            AllowCloseFrame();
            if (!HasErrors)
            {
                // After a successful run the log points at the main bundle log; after an error,
                // the package log chosen earlier is kept.
                LastLogFile = Engine.StringVariables["WixBundleLog"];
            }
        }

        public void AllowCloseFrame()
        {
            _needConfirmCancel = false;
            _canCloseFrameNow = true;
        }

        public void OnApplyError(ErrorEventArgs e)
        {
            // Errors without a package ID use the general message and the bundle log; otherwise
            // the package message and that package's log.
            ErrorMessage = string.IsNullOrEmpty(e.PackageId) ? string.Format(Resource.Apply_Error, e.ErrorMessage) :
                string.Format(Resource.Apply_Error_Package, e.PackageId, e.ErrorMessage);
            LastLogFile = string.IsNullOrEmpty(e.PackageId) ? Engine.StringVariables["WixBundleLog"] :
                Engine.StringVariables["WixBundleLog_" + e.PackageId];
        }

        public void SetApplyCancelled()
        {
            IsCancelled = true;
            ErrorMessage = Resource.Apply_Cancel;
        }

        public void OnCacheAcquireBegin(CacheAcquireBeginEventArgs e)
        {
            CheckIsCancelled(e);
        }

        public void OnCacheAcquireProgress(CacheAcquireProgressEventArgs e)
        {
            CheckIsCancelled(e);
        }

        public void OnCacheAcquireComplete(CacheAcquireCompleteEventArgs e)
        {
            // The acquire error names the package or container that failed to cache.
            if (e.Status != 0)
            {
                ErrorMessage = string.Format(Resource.Apply_Acquire_Error, e.PackageOrContainerId);
            }
            else
            {
                CheckIsCancelled(e);
            }
        }

        public void OnCacheVerifyBegin(CacheVerifyBeginEventArgs e)
        {
            CheckIsCancelled(e);
        }

        public void OnCacheVerifyComplete(CacheVerifyCompleteEventArgs e)
        {
            if (e.Status != 0)
            {
                ErrorMessage = string.Format(Resource.Apply_Acquire_Error, e.PackageId);
            }
            else
            {
                CheckIsCancelled(e);
            }
        }

        public void OnExecutePackageBegin(ExecutePackageBeginEventArgs e)
        {
            CheckIsCancelled(e);
        }

        public void OnApplyProgress(ProgressEventArgs e)
        {
            CheckIsCancelled(e);
        }

        private void AskCancelConfirmation()
        {
            // A cancel already confirmed is not asked again.
            if (IsCancelled) return;

            string caption = Resource.Common_CancelConfirm_Title;
            MessageBoxResult result = MessageBox.Show(
                Resource.Common_CancelConfirm_Description, caption,
                MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
                IsCancelled = true;
        }

        public void PageExit(object page, UiStateProcessor.PageExit exit)
        {
            var checkPassed = true;

            // Only forward moves run the parameter checks; Back, Cancel and other exits always
            // switch pages.
            if ((exit == UiStateProcessor.PageExit.Next) || (exit == UiStateProcessor.PageExit.NextAuto))
            {
                if (page != null)
                {
                    checkPassed = CheckAndTransit(page.GetType());
                }
            }

            if (checkPassed)
            {
                // UiStateProcessor picks the next page from the current page and exit kind, and
                // the frame switches to it.
                var nextPageType = _uiStateProcessor.Process(page, exit);
                App.Current.Frame.SwitchPage(nextPageType);
            }
        }

        public bool CanCloseFrame()
        {
            // While confirmation is needed, the window closes only if the user confirms and no
            // phase is running. During detect, plan or apply a confirmed cancel returns false and
            // is handled by CheckIsCancelled at the next engine callback.
            if (_needConfirmCancel)
            {
                AskCancelConfirmation();
                return _canCloseFrameNow && IsCancelled;
            }

            return _canCloseFrameNow;
        }
    }
}
