/*
 * Receives the Burn engine's detect, plan and apply callbacks and turns them into installer
 * decisions. During detection it records package, feature and related-bundle state in
 * InstallModel. OnDetectComplete then reads the command line, checks launch conditions and picks
 * the InstallAction for a runtime or developer distribution. Planning maps the user's selection
 * onto package and feature request states, checks disk space and fills engine variables; extract
 * mode instead extracts the main package after the plan. During apply, callbacks return Cancel
 * once IsCancelled is set, and failures become ErrorMessage with the matching log file, while
 * PageExit validates pages before UiStateProcessor switches them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Torlatix.FlexiCaptureSdk.InstallHelper;
using Torlatix.FlexiCaptureSdk.InstallHelper.RntHelper;
using Torlatix.FlexiCaptureSdk.Setup.UI.Utility;
using static Torlatix.FlexiCaptureSdk.Setup.UI.Utility.Constants;
using Microsoft.Win32;
using Microsoft.Deployment.WindowsInstaller;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public class Model
    {
        /// <summary>
        /// Holds the package and feature states and the user's choices; most properties of this
        /// class read straight through to it.
        /// </summary>
        internal InstallModel InstallModel = new InstallModel();
        /// <summary>
        /// When true, an installed unsupported version does not stop detection, every package is
        /// planned with no state change, and OnPlanComplete extracts the main package into
        /// Location.
        /// </summary>
        public bool IsExtractMode = false;
        /// <summary>
        /// Set in OnDetectCompleteRuntime from IS_DEV_VERSION_FOUND; when true, CheckCorrect
        /// refuses the runtime operation.
        /// </summary>
        public bool IsDeveloperInstalled = false;
        public Version LsRuntimeVersion = null;

        private bool _isCancelled;
        /// <summary>
        /// Setting true logs the cancel and replaces ErrorMessage with the cancel text; setting
        /// false only clears the flag and leaves any earlier ErrorMessage in place.
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                return _isCancelled;
            }
            private set
            {
                _isCancelled = value;

                if (!_isCancelled)
                    return;

                this.Log(LogLevel.Verbose, "Operation cancelled");
                ErrorMessage = Resource.Apply_Cancel;
            }
        }

        private bool wasLicenseServerUsed = false;

        /// <summary>
        /// Assigned only on the runtime uninstall path, where it decides between a whole-bundle
        /// Uninstall and a Modify that removes one component.
        /// </summary>
        private bool IsBundleUninstallRequired = false;

        /// <summary>
        /// Evaluated only on a first developer install; stays false otherwise or when the check
        /// throws.
        /// </summary>
        internal bool IsVirtualMachineDetected { get; private set; } = false;

        public bool WasMaintenancePageLoaded { get; private set; } = false;

        public void OnMaintenanceLoad() => WasMaintenancePageLoaded = true;

        private const bool NeedConfirmCancelDefault = true;
        /// <summary>
        /// While true, CanCloseFrame asks the user before allowing a close; each phase start sets
        /// it again and only AllowCloseFrame clears it.
        /// </summary>
        private bool _needConfirmCancel = NeedConfirmCancelDefault;

        /// <summary>
        /// False while detect, plan or apply is running and true once each completes, so the window
        /// cannot close mid-phase.
        /// </summary>
        private bool _canCloseFrameNow = true;
        /// <summary>
        /// Static, so the chosen action is shared by every Model instance and by code that reads
        /// Model.InstallAction without an instance.
        /// </summary>
        private static LaunchAction _installAction;
        public static LaunchAction InstallAction
        {
            get
            {
                return _installAction;
            }
            set
            {
                // Logs the old and new value on every assignment, including assignments that do
                // not change it.
                Log.Write(LogLevel.Verbose, string.Format(Resource.Change_Property, "InstallAction", _installAction, value));
                _installAction = value;
            }
        }

        /// <summary>
        /// Extract mode counts as non-full UI, so validation failures become ErrorMessage instead
        /// of message boxes.
        /// </summary>
        public bool IsFullUIMode { get => App.Current.Command.Display == Display.Full && !IsExtractMode; }

        public bool IsSilentMode { get => App.Current.Command.Display == Display.None; }


        public string Location { get => InstallModel.Location; }

        public bool IsRuntime { get => InstallModel.IsRuntime; }

        public bool IsRuntimeUninstallRequired { get => InstallModel.IsRuntimeUninstallRequired; }

        /// <summary>
        /// True when the samples choice changed in either direction and the folder has content; for
        /// example Samples true with WasSamples false and a non-empty folder shows the page, while
        /// both true does not.
        /// </summary>
        public bool ShowRemoveSamplesFolderPage
        {
            get => FileSystem.IsDirectoryNotEmpty(InstallModel.SamplesFolderPath)
                && ((InstallModel.Samples && !InstallModel.WasSamples) || (InstallModel.WasSamples && !InstallModel.Samples));
        }

        private bool isUnsupportedVersionInstalled = false;
        /// <summary>
        /// Raised during related-MSI detection and turned into an error in OnDetectComplete unless
        /// extracting.
        /// </summary>
        private bool IsUnsupportedVersionInstalled
        {
            get
            {
                return isUnsupportedVersionInstalled;
            }
            set
            {
                isUnsupportedVersionInstalled = value;

                if (isUnsupportedVersionInstalled)
                {
                    this.Log(LogLevel.Verbose, Resource.Another_Product_Version_Installed);
                }
            }
        }
        /// <summary>
        /// Holds the value returned by UserCommandLine.ToModel on a first developer install.
        /// </summary>
        public bool WasModulesUsed = false;

        private Engine Engine { get => App.Current.Engine; }


        /// <summary>
        /// Decides the next page in PageExit after the current page has passed validation.
        /// </summary>
        private readonly UiStateProcessor _uiStateProcessor;

        private CommandLine UserCommandLine = new CommandLine();

        /// <summary>
        /// Built from InstallModel.Packages in the constructor, so it sees the same package set
        /// that detection fills later.
        /// </summary>
        private InstallCost InstallCost = null;

        /// <summary>
        /// Only one of InstallVars and UninstallVars is filled by OnDetectCompleteRuntime, matching
        /// IsRuntimeUninstallRequired, and CheckCorrect reads only the matching one.
        /// </summary>
        private RntInstallVars InstallVars = null;

        private RntUninstallVars UninstallVars = null;

        /// <summary>
        /// The processor needs this instance, and the starting action comes from the engine's
        /// command line; the InstallAction setter logs that assignment.
        /// </summary>
        public Model()
        {
            _uiStateProcessor = new UiStateProcessor(this);
            InstallCost = new InstallCost(InstallModel.Packages);
            InstallAction = App.Current.Command.Action;
            this.Log(LogLevel.Verbose, "Action at start is " + InstallAction.ToString());
        }


        //здесь считываются аргументы коммандной строки
        public void LoadCommandLineParams()
        {
            // The comparison ignores case, and any value other than RUNTIME, an empty one
            // included, takes the developer branch.
            string inType = Engine.StringVariables["INSTALLATION_TYPE"];
            if (inType.Equals("RUNTIME", StringComparison.OrdinalIgnoreCase))
                UserCommandLine.RuntimeArgsToModel(InstallModel);
            else
                UserCommandLine.DeveloperArgsToModel(InstallModel);
        }

        internal bool IsFirstInstall
        {
            // Depends on detection results: the engine MSI state from package detection and
            // IsBundleUpgradeRequired from related-bundle detection, so it is meaningful only
            // after those callbacks.
            get { return !InstallModel.IsEngineMsiInstalled && !IsBundleUpgradeRequired; }
        }

        private string _errorMessage = string.Empty;
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            private set
            {
                // Every assignment is logged at error level, including the cancel text set through
                // IsCancelled.
                _errorMessage = value;
                this.Log(LogLevel.Error, "*** ERROR: " + _errorMessage);
            }
        }

        /// <summary>
        /// Cache and execute failures record a message only while this is false, so the first
        /// package failure is the one shown; OnApplyError and the acquire and verify failures
        /// overwrite it.
        /// </summary>
        public bool HasErrors { get => !string.IsNullOrEmpty(ErrorMessage); }
        public string CustomerProjectId { get => InstallModel.CustomerProjectID; }

        /// <summary>
        /// Points at the whole bundle log or a per-package log, following whichever failure was
        /// recorded.
        /// </summary>
        public string LastLogFile { get; set; }



        private bool IsWibuNeedReinstall(string featureId, FeatureState requestedState)
        {
            // True only when the package being planned was requested as Repair and FeatureWibu is
            // planned Local; it relies on _currentPackageRequestedState set at the end of
            // OnPlanPackageBegin for the same package.
            if (_currentPackageRequestedState == RequestState.Repair && featureId.Equals("FeatureWibu") && requestedState == FeatureState.Local)
                return true;
            else return false;
        }

        public void OnDetectBegin(DetectBeginEventArgs e)
        {
            // Detection is starting, so closing now needs confirmation and is held back until
            // OnDetectComplete.
            IsBundleInstalled = e.Installed;
            LastLogFile = Engine.StringVariables["WixBundleLog"];
            _needConfirmCancel = true;
            _canCloseFrameNow = false;
        }


        //проверяет возможность установки
        private void CheckLaunchConditions()
        {
            // Thrown here and caught in OnDetectComplete, where it becomes ErrorMessage.
            if (!Environment.Is64BitOperatingSystem && InstallModel.IsEngineLib64)
            {
                throw new UserMessageException(Resource.Error_Processor_Type_Not_Supported);
            }
        }

        public void OnDetectPackageBegin(string package)
        {
            // Each detected package is registered before its features and final state arrive in
            // the next two callbacks.
            InstallModel.AddPackage(package);
        }

        public void OnDetectFeature(string package, string feature, FeatureState state)
        {
            InstallModel.Packages.AddFeature(package, feature, state);

        }

        public void OnDetectPackageComplete(string package, PackageState state)
        {
            InstallModel.Packages.SetState(package, state);

            // Only the main package drives location and engine refresh, and only when this is not
            // a first install.
            if (InstallModel.IsMainPackage(package))
            {
                try
                {
                    if (!IsFirstInstall) //обновление или добавление модуля
                    {
                        if (string.IsNullOrEmpty(Location))//если разработчик (нет инфы о пути в ар)
                        {
                            string ProgramW6432 = Environment.Is64BitOperatingSystem
                                ? Environment.GetEnvironmentVariable("ProgramW6432")
                                : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                            // Falls back to the fixed developer install path under ProgramW6432,
                            // or under the standard Program Files folder on a 32-bit OS.
                            InstallModel.Location = System.IO.Path.Combine(ProgramW6432, "TORLATIX SDK", "12", "FlexiCapture SDK");
                        }

                        InstallModel.UpdateFromEngine();
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is kept as ErrorMessage and detection continues with the
                    // remaining packages.
                    ErrorMessage = ex.Message;
                }
            }
        }
        
        

        

        //непосредственно обновление бандла
        private bool IsNeedUpdateDetectedBundle(DetectRelatedBundleEventArgs e)
        {
            //другие бандлы нас не интересуют
            if (e.RelationType != RelationType.Detect)
                return false;
            //смотрим, тот ли это бандл
            string bundleName = "TORLATIX FlexiCapture 12 SDK (64 bit)";
            
            // The related bundle's name and version come from its Add/Remove Programs entry by
            // product code; only an exact, case-sensitive name match counts, and the version is
            // only logged.
            string currentBundleName = Utility.ARP.BundleName(e.ProductCode);
            string currentBundleVersion = Utility.ARP.BundleVersion(e.ProductCode);
            Engine.Log(LogLevel.Standard, "Detected bundle name='" + currentBundleName + "'  varsion='" + currentBundleVersion + "'");


            if (currentBundleName.Equals(bundleName))
                return true;
            
            return false;
        }

        /// <summary>
        /// Keyed by related bundle product code; OnPlanRelatedBundle applies these states, and
        /// same-name bundles are put here as Absent so they are removed.
        /// </summary>
        public IDictionary<string, RequestState> RelatedBundlesNewStates = new Dictionary<string, RequestState>();

        /// <summary>
        /// Acts only when the action is Install. The name check comes first, so a same-name Detect
        /// bundle is scheduled for removal whatever its Operation; the other branches only set
        /// flags.
        /// </summary>
        public void OnDetectRelatedBundle(DetectRelatedBundleEventArgs e)
        {
            //Updating with same UpgradeCode
            if (IsNeedUpdateDetectedBundle(e)
                && InstallAction == LaunchAction.Install
                )
            {
                Engine.Log(LogLevel.Standard, "Update bundle with previous UpgradeCode");
                RelatedBundlesNewStates[e.ProductCode] = RequestState.Absent;
                IsBundleUpgradeRequired = true;
            }

            // Downgrades
            else if ((e.Operation == RelatedOperation.Downgrade || e.Operation == RelatedOperation.None)
                      && InstallAction == LaunchAction.Install)
            {
                isBundleDowngradeDetected = true;
            }

            // Minor Upgrades
            else if (e.Operation == RelatedOperation.MinorUpdate
                && InstallAction == LaunchAction.Install)
            {
                // For a developer distribution this flag makes OnDetectComplete stop with
                // Another_Product_Version_Installed, and it also makes IsFirstInstall false.
                IsBundleUpgradeRequired = true;
            }

            // Major Upgrades
            else if (e.Operation == RelatedOperation.MajorUpgrade
                && InstallAction == LaunchAction.Install)
            {
                IsBundleUpgradeRequired = true;
            }
        }

        private bool isBundleDowngradeDetected = false;
        /// <summary>
        /// Set only during detection and never reset here.
        /// </summary>
        public bool IsBundleUpgradeRequired { get; private set; } = false;

        /// <summary>
        /// Taken from DetectBegin; uninstall, repair and the runtime action choice all depend on
        /// it.
        /// </summary>
        private bool IsBundleInstalled = false;

        
        public void OnDetectRelatedMsiPackage(DetectRelatedMsiPackageEventArgs e)
        {
            // The operation is stored for every related MSI package before the main-package checks
            // below.
            InstallModel.Packages.SetUpdateOperation(e.PackageId, e.Operation);

            // A downgrade or equal version of the main package during Install is recorded as
            // unsupported; a major or minor upgrade of it is recorded as a related package
            // whatever the action.
            if ((e.Operation == RelatedOperation.Downgrade || e.Operation == RelatedOperation.None)
                && InstallAction == LaunchAction.Install && InstallModel.IsMainPackage(e.PackageId))
            {
                IsUnsupportedVersionInstalled = true;
                return;
            }
            else if ((e.Operation == RelatedOperation.MajorUpgrade || e.Operation == RelatedOperation.MinorUpdate)
                  && InstallModel.IsMainPackage(e.PackageId))
            {
                InstallModel.Packages.AddRelatedPackage(e.PackageId, e.Operation);

                DetectRelatedMsiPackageFeaturesState(e);
            }
        }

        //информация о features для msi для обновления
        private void DetectRelatedMsiPackageFeaturesState(DetectRelatedMsiPackageEventArgs e)
        {
            string productCode = e.ProductCode;
            RelatedOperation operation = e.Operation;
            string packageId = e.PackageId;
            Version version = e.Version;

            // Only major upgrades read the old product's features; a minor update stops here after
            // being recorded.
            if (operation != RelatedOperation.MajorUpgrade)
                return;

            // Queries Windows Installer for the product installed under the related product code.
            ProductInstallation product = new ProductInstallation(productCode);

            if (!product.IsInstalled)
            {
                this.Log(LogLevel.Verbose, "Migrating Package " + packageId + ", which is not installed, so marking it and it's features as Absent");
                //All features remain absent
            }
            else
            {
                this.Log(LogLevel.Verbose, "Detect features of related package " + packageId);
                foreach (FeatureInstallation fi in product.Features)
                {
                    FeatureState newFeatureState;

                    // Maps the Windows Installer state to the Burn feature state; any state not
                    // listed becomes Unknown.
                    switch (fi.State)
                    {
                        case InstallState.Local: newFeatureState = FeatureState.Local; break;
                        case InstallState.Source: newFeatureState = FeatureState.Source; break;
                        case InstallState.Absent: newFeatureState = FeatureState.Absent; break;
                        case InstallState.Advertised: newFeatureState = FeatureState.Advertised; break;
                        default: newFeatureState = FeatureState.Unknown; break;
                    }

                    InstallModel.Packages.AddRelatedFeature(packageId, fi.FeatureName, newFeatureState);

                    this.Log(LogLevel.Verbose, string.Format("Feature {0} state: {1}", fi.FeatureName, newFeatureState));
                }
            }
        }

        

        
        

        /// <summary>
        /// Checks run in a fixed order and an early return leaves ErrorMessage set, except a plain
        /// Uninstall with the bundle present, which returns with no error and skips the runtime and
        /// developer steps.
        /// </summary>
        public void OnDetectComplete()
        {
            _needConfirmCancel = true;
            _canCloseFrameNow = true;
            
            try
            {
                // The general switches (/extract) are read before the checks that depend on them.
                UserCommandLine.GeneralToModel(this);

                CheckLaunchConditions();

                // An extract run ignores an installed unsupported version, since it changes no
                // installation.
                if (IsUnsupportedVersionInstalled && !IsExtractMode)
                {
                    ErrorMessage = Resource.Another_Product_Version_Installed;
                    return;
                }

                // For the developer distribution the model is filled and its previous values saved
                // before the action checks, so they are saved even for uninstall and repair.
                if (!IsRuntime)
                {
                    if (IsBundleUpgradeRequired)
                    {
                        ErrorMessage = Resource.Another_Product_Version_Installed;
                        return;
                    }
                    InstallModel.ToModel();
                    InstallModel.SavePreviousValues();
                }

                // Every Uninstall returns here, so a runtime distribution started with Uninstall
                // never reaches OnDetectCompleteRuntime.
                if (InstallAction == LaunchAction.Uninstall)
                {
                    if (!IsBundleInstalled)
                        ErrorMessage = Resource.Detect_Nothing_Install;
                    return;
                }

                // Repair needs both the bundle and the engine MSI to be present.
                if (InstallAction == LaunchAction.Repair)
                {
                    if (!IsBundleInstalled || !InstallModel.IsEngineMsiInstalled)
                    {
                        ErrorMessage = Resource.Detect_Nothing_Install;
                        return;
                    }
                }

                //если дестрибутив runtime без дев
                if (IsRuntime)
                {
                    OnDetectCompleteRuntime();
                    CheckCorrectErrorMessage();
                }
                else
                {
                    if (!IsBundleUpgradeRequired)
                        OnDetectCompleteDeveloper();
                    
                }
            }
            //часть свойств командной строки неправильна 
            catch (ArgumentException ex)
            {
                ErrorMessage = ex.Message;
            }
            //отправленные аргументы противоречат друг другу
            catch (UserMessageException ex)
            {
                ErrorMessage = ex.Message;
            }
            //при отлавливке других эксепшнов выводим сообщение, но продолжаем работу
            catch (Exception e)
            {
                // Other exceptions are also logged with their stack trace and reported through
                // App.Current.ShowMessage, and the setup keeps running.
                ErrorMessage = e.Message;
                this.Log(LogLevel.Error, e.ToString());

                App.Current.ShowMessage("Unexpected error: " + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnDetectCompleteRuntime()
        {

            // Only the exact value "5" marks a developer installation; an empty value keeps the
            // current IsDeveloperInstalled, false by default.
            string devVersionState = Engine.StringVariables["IS_DEV_VERSION_FOUND"];
            if(!string.IsNullOrEmpty(devVersionState))
                IsDeveloperInstalled = devVersionState.Equals("5");
            
            Engine.Log(LogLevel.Standard, $"devVersionState = {devVersionState}  IsDeveloperInstalled={IsDeveloperInstalled}");
            if (IsRuntimeUninstallRequired)
            {

                // A null result means the registry shows nothing installed; the exception becomes
                // ErrorMessage in OnDetectComplete.
                UninstallVars = RntHelper.ReadRegistryOnUninstall(Location, App.Current.BootstrapperApplicationData.GetBundleId());
                //если регистрация говорит -- ничего не поставлено, то ошибка 
                if (UninstallVars == null)
                {
                    throw new UserMessageException(Resource.Detect_Nothing_Install);
                }
                Extension.Log(this, LogLevel.Verbose, "ReadRegistryOnUninstall -> " + UninstallVars.ToString());


                InstallModel.ToModel(UninstallVars);
                // With a valid bundle id and BundleInstallCount 1 the whole bundle goes; with a
                // count of 2 the action becomes Modify and only this component is removed.
                IsBundleUninstallRequired = UninstallVars.IsBundleIdValid && RntUninstallVars.BundleInstallCount == 1;
                // The LS runtime stays when it is installed and either another install still
                // counts it (LsInstallCount 2 or more) or this install did not register it.
                InstallModel.IsLsRuntimeRequired = InstallModel.IsLsRuntimeInstalled && (RntUninstallVars.LsInstallCount > 1 || !UninstallVars.IsLsInstalled);


            }
            else //если установка
            {
                // On install the LS runtime is needed if it is already installed or the license
                // server option was chosen.
                InstallVars = RntHelper.ReadRegistryOnInstall(Location, App.Current.BootstrapperApplicationData.GetBundleId(), InstallModel.LibArch);
                InstallModel.IsLsRuntimeRequired = InstallModel.IsLsRuntimeInstalled || InstallModel.LicenseSrv;
            }

            //установка engine
            if (!IsBundleInstalled)
            {
                InstallAction = LaunchAction.Install;
            }
            //что-то уже установлено
            else
            {
                if (IsRuntimeUninstallRequired)
                {
                    if (IsBundleUninstallRequired)
                    {
                        InstallAction = LaunchAction.Uninstall;
                    }
                    else
                    {
                        // Remove Component           
                        InstallAction = LaunchAction.Modify;
                    }
                }
                else 
                {
                    //смена компонента
                    if (!IsBundleUninstallRequired)
                        InstallAction = LaunchAction.Modify;
                }
            }
        }

        
        private void OnDetectCompleteDeveloper()
        {
            // A first install takes defaults, then command-line values, then migrated feature
            // states; an existing install reloads its choices from the registry instead.
            if (IsFirstInstall)
            {
                InstallAction = LaunchAction.Install;
                try
                {
                    IsVirtualMachineDetected = CppMethods.IsVirtualMachine();
                }
                catch (Exception ex)
                {
                    // A failed check counts the machine as physical.
                    IsVirtualMachineDetected = false;
                    this.Log(LogLevel.Error, ex.ToString());
                }
                InstallModel.SetDefaultsForDeveloper();
                // The command-line switches replace the defaults.
                WasModulesUsed = UserCommandLine.ToModel(InstallModel, true);
                // An older version's feature selection replaces the defaults on an upgrade.
                InstallModel.Packages.MigrateOnUpgrade();

                // Without full UI no pages run their checks, so all checks run now with a null
                // page type and a failure becomes ErrorMessage.
                if(!IsFullUIMode)
                    CheckCorrectMessageBox(null);
            } 
            else
            {
                InstallModel.RestoreInfoFromRegestry();
            }
        }


        /// <summary>
        /// Covers both an explicit Uninstall and a runtime run that removes a component under
        /// another action such as Modify.
        /// </summary>
        public bool IsUninstallMode { get => InstallAction == LaunchAction.Uninstall || IsRuntimeUninstallRequired; }

        public void OnPlanBegin(PlanBeginEventArgs e)
        {
            // Planning is starting, so the window cannot close until OnPlanComplete and closing
            // needs confirmation.
            _canCloseFrameNow = false;
            _needConfirmCancel = true;

            if (InstallAction == LaunchAction.Uninstall)
            {
                //здесь будем менять свойства которые только для демонтирования
                InstallModel.SetUninstall();
            }
            //записываем в аргументы установки свойство EXTRACT_MODE
            //нужно для расчета диска, т.к. runtime сохраняются в кеше
            if (IsExtractMode)
            {
                Engine.StringVariables["EXTRACT_MODE"] = "1";
            }


            // INSTALL_RUNTIME is set for every run except extraction and runtime component
            // removal.
            if (!IsExtractMode && !IsRuntimeUninstallRequired)
            {
                Engine.StringVariables["INSTALL_RUNTIME"] = "1";
            }

            // IsOutOfDiskSpace also runs InstallModel.FromModel first, and this happens before
            // UpdateEngineVariables; lack of space only records an error and does not fail the
            // plan.
            if (IsOutOfDiskSpace())
                ErrorMessage = Resource.Error_Out_Of_Space_Text_1 + "\n\n" + OutOfDiskSpaceInfo;
            try
            {
                InstallModel.UpdateEngineVariables();
            }
            catch (Exception pe)
            {
                ErrorMessage = pe.Message;
                // The plan fails only outside uninstall, so an uninstall goes on with the error
                // message recorded.
                if (InstallAction != LaunchAction.Uninstall)
                    e.Result = Result.Error;
            }
        }
        public string OutOfDiskSpaceInfo { get => InstallCost.GetOutOfDiskSpaceInfo(); }
        /// <summary>
        /// FromModel gets true except for a developer uninstall; in uninstall mode the result is
        /// always false, otherwise InstallCost measures the selection against the drive of
        /// Location.
        /// </summary>
        public bool IsOutOfDiskSpace()
        {
            InstallModel.FromModel(InstallAction != LaunchAction.Uninstall || IsRuntime);
            if (IsUninstallMode)
                return false;



            //стоимость установки
            return InstallCost.IsOutOfDiskSpace(Location);

        }
        public void OnPlanRelatedBundle(PlanRelatedBundleEventArgs e)
        {
            // A runtime distribution leaves related bundles alone, but an entry in
            // RelatedBundlesNewStates still overrides that.
            if (IsRuntime)
                e.State = RequestState.None;
            if (RelatedBundlesNewStates.ContainsKey(e.BundleId))
                e.State = RelatedBundlesNewStates[e.BundleId];
        }


        /// <summary>
        /// Remembered so OnPlanPackageComplete can check that begin and complete refer to the same
        /// package.
        /// </summary>
        private string _currentPlanPackageId;

        private RequestState _currentPackageRequestedState;

        /// <summary>
        /// The state is decided in steps, each able to override the last: extract gives None; a
        /// configurable package is Absent when not selected, Repair for a Torlatix package under
        /// Repair, otherwise Present; the Wibu rule runs last.
        /// </summary>
        public void OnPlanPackageBegin(PlanPackageBeginEventArgs e)
        {
            _currentPlanPackageId = e.PackageId;

            if (IsExtractMode)
            {
                e.State = RequestState.None;
                return;
            }
            

            if (PackageModel.IsConfigurablePackage(e.PackageId))
            {
                //если не отмечены продукты то state=absent
                e.State = !InstallModel.Packages.IsRequested(e.PackageId) ? RequestState.Absent :
                    //иначе если восстанавливаем абби продукты, нужно repair
                         InstallAction == LaunchAction.Repair && PackageModel.IsTorlatixPackage(e.PackageId) ? RequestState.Repair :
                    // иначе state=present
                                                                                        RequestState.Present;
                    
            }
            else if (InstallAction == LaunchAction.Repair
                && e.PackageId.Equals("NetFx461Redist") && InstallModel.IsNetFxRedistInstalled)
                e.State = RequestState.Present;
            
            if (InstallModel.IsWibuPackage(e.PackageId))
            {
                // Wibu is installed only when it is not already local, drivers were chosen and the
                // action is not Uninstall; every other case forces None.
                if (!InstallModel.WibuPackage.IsLocal() && InstallModel.WibuDrivers && !(InstallAction == LaunchAction.Uninstall))
                    e.State = RequestState.Present;

                else
                    e.State = RequestState.None; //= happens automatically when a package is already installed or mandatory; setting None explicitly 
                                                 // to not have automatic parent feature requests.


            }

            // Stored after all overrides so the feature callbacks for this package see the final
            // requested state.
            _currentPackageRequestedState = e.State;
        }


        public void OnPlanPackageComplete(PlanPackageCompleteEventArgs e)
        {
            // A complete for a different package than the last begin is reported as a detect
            // error.
            if (_currentPlanPackageId != e.PackageId)
            {
                ErrorMessage = string.Format(Resource.Detect_Error, e.PackageId);
            }
        }

        public void OnPlanMsiFeature(PlanMsiFeatureEventArgs e)
        {
            
            // Each feature is Local when selected and Absent otherwise, so unselected features are
            // planned for removal.
            e.State = InstallModel.Packages.IsRequested(e.PackageId, e.FeatureId) ?
                FeatureState.Local : FeatureState.Absent;

            if (IsWibuNeedReinstall(e.FeatureId, e.State))
            {
                // Unknown is used for the Wibu feature of a repaired package in place of Local.
                e.State = FeatureState.Unknown;
            }

        }

        public void OnPlanComplete(PlanCompleteEventArgs e)
        {
            _canCloseFrameNow = true;
            _needConfirmCancel = true;

            //When extracting we need to start real extraction only if plan successfully/real completed.
            if (IsExtractMode)
            {

                try
                {
                    // The main package is mapped to Location and extracted; on success the window
                    // may close without confirmation, while a failure keeps the confirmation flag.
                    var extractor = new MsiExtractHelper(App.Current, App.Current.BootstrapperApplicationData, new Dictionary<string, string>()
                    {
                        {Constants.Packages.Main, Location}
                    });

                    extractor.Extract();

                    AllowCloseFrame();
                }
                catch (System.IO.FileNotFoundException fe)
                {
                    // The missing file's name is appended to the message.
                    ErrorMessage = fe.Message + " " + fe.FileName;
                }
                catch (Exception ex)
                {
                    ErrorMessage = ex.Message;
                    this.Log(LogLevel.Error, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Reports Cancel back to the engine through the event result once the user has cancelled;
        /// the cache, execute and progress callbacks below call it.
        /// </summary>
        private void CheckIsCancelled(ResultEventArgs e)
        {
            if (IsCancelled)
            {
                e.Result = Result.Cancel;
            }
        }

        public void OnApplyBegin(ApplyBeginEventArgs e)
        {
            _needConfirmCancel = true;
            // Applying has started, so the window cannot close until OnApplyComplete.
            _canCloseFrameNow = false;
        }

         public void OnCachePackageComplete(CachePackageCompleteEventArgs e)
        {
            // A nonzero status is a failure; only the first failure is kept, pointing at the
            // package's own log variable WixBundleLog_ plus the package id.
            if (e.Status != 0)
            {
                if (!HasErrors)
                {
                    ErrorMessage = string.Format(Resource.Cache_Package_Error, e.PackageId, "");
                    LastLogFile = Engine.StringVariables["WixBundleLog_" + e.PackageId];
                }
            }
        }

        public void OnExecutePackageComplete(ExecutePackageCompleteEventArgs e)
        {
            // A failure records the first error with the bundle log; only a success checks for
            // cancellation.
            if (e.Status != 0)
            {
                if (!HasErrors)
                {
                    ErrorMessage = string.Format(Resource.Apply_Error_Package, e.PackageId, "");
                    LastLogFile = Engine.StringVariables["WixBundleLog"];
                }
            }
            else
            {
                CheckIsCancelled(e);
            }
            // For a runtime distribution the main package's cache folder is deleted after it
            // executes, whether it succeeded or failed.
            if (IsRuntime)
            {
                if (InstallModel.IsMainPackage(e.PackageId))
                {
                    string cacheMainFolderPath = FileSystem.GetPackageCacheFolder(Constants.Packages.Main);
                    FileSystem.DeleteFolder(cacheMainFolderPath);
                }
            }

        }

        public void OnApplyComplete(ApplyCompleteEventArgs e)
        {
            // Once apply is over the window closes without asking, and the bundle log is chosen
            // only when no error already chose a more specific log.
            AllowCloseFrame();

            if (!HasErrors)
            {
                LastLogFile = Engine.StringVariables["WixBundleLog"];
            }
        }

        public void AllowCloseFrame()
        {
            // Turns off the cancel prompt and allows closing; called after apply and after a
            // successful extraction.
            _needConfirmCancel = false;
            _canCloseFrameNow = true;
        }

        public void OnApplyError(ErrorEventArgs e)
        {

            // Overwrites any earlier error; with a package id both the message and the log refer
            // to that package, otherwise the bundle log is used.
            ErrorMessage = string.IsNullOrEmpty(e.PackageId) ? string.Format(Resource.Apply_Error, e.ErrorMessage) : string.Format(Resource.Apply_Error_Package, e.PackageId, e.ErrorMessage);

            LastLogFile = string.IsNullOrEmpty(e.PackageId) ? Engine.StringVariables["WixBundleLog"] : Engine.StringVariables["WixBundleLog_" + e.PackageId];
        }

        public void SetApplyCancelled()
        {
            // After this every progress, cache and execute callback that calls CheckIsCancelled
            // returns Cancel.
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
            if (e.Status != 0)
            {
                // A failed acquire overwrites any earlier error and names the package or
                // container.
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

        public void OnExecuteProgress(ExecuteProgressEventArgs e)
        {
            CheckIsCancelled(e);
        }

        /// <summary>
        /// MessageBox если неправильное значение. Если Ок, то записывает в модель
        /// </summary>
        public bool CheckCorrectMessageBox(Type pageType)
        {
            // Returns true only when the checks pass; a failure is shown in a message box in full
            // UI or stored as ErrorMessage, and an exception is logged, shown unless silent, and
            // gives false.
            try
            {
                string caption;
                string message;
                if(CheckCorrectDeveloper(out caption, out message, pageType)){
                    return true;
                }
                else
                {
                    if (IsFullUIMode)
                        App.Current.ShowMessage(message, caption, MessageBoxButtons.OK);
                    else
                        ErrorMessage = message;
                }
            }
            catch (Exception ex)
            {
                this.Log(LogLevel.Error, ex.Message);
                this.Log(LogLevel.Error, ex.StackTrace);
                if (!IsSilentMode)
                {
                    App.Current.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return false;
        }

        private bool CheckCorrectDeveloper(out string caption, out string message, Type pageType)
        {

            // A null page type runs every group of checks; a page type runs only its own group.
            // With null in extract mode the method returns true right after the location checks.
            if(pageType == typeof(InstallationDetailsPage) || pageType == null) {
                if (string.IsNullOrEmpty(Location))
                {
                    caption = Resource.InvalidLocation_Page_Title;
                    message = Resource.InvalidLocation_Page_Text;
                    return false;
                }
                // The path must be valid on a first install or when extracting; an extract passes
                // false as the second argument.
                if (IsFirstInstall || IsExtractMode)
                {
                    try
                    {
                        FileSystem.CheckPathValid(Location, !IsExtractMode);
                    }
                    catch (UserMessageException ex)
                    {
                        caption = Resource.InvalidLocation_Page_Title;
                        message = Resource.InvalidLocation_Page_Text + "\r\n\r\n" + ex.Message;
                        return false;
                    }
                }

                if (IsExtractMode)
                {
                    caption = "";
                    message = "";
                    return true;
                }
            }
            // On a first install the feature page has nothing to check.
            if (pageType == typeof(FeaturePage) && IsFirstInstall)
            {
                caption = "";
                message = "";
                return true;
            }

            // Disk space is checked on the location page for a first install and on the feature
            // page otherwise; a null page type never reaches this check.
            if ((pageType == typeof(InstallationDetailsPage) && IsFirstInstall) ||
                (pageType == typeof(FeaturePage) && !IsFirstInstall))
            {

                if (IsOutOfDiskSpace())
                {
                    caption = Resource.Error_Out_Of_Space_Title;
                    message = Resource.Error_Out_Of_Space_Text_1 + "\r\n\r\n" + InstallCost.GetOutOfDiskSpaceInfo();
                    return false;
                }
            }

            if (pageType == typeof(ServerOptionsPage) || pageType == null)
            {
                // A server name is required only when the user chose to enter one.
                if (InstallModel.GetServerName && string.IsNullOrEmpty(InstallModel.ServerLocation))
                {
                    caption = Resource.Invalid_LicenseServerName_Title;
                    message = Resource.Invalid_LicenseServerName_Text;
                    return false;
                }
            }

            if (pageType == typeof(CustomerProjectIdPage) || pageType == null)
            {
                // An empty customer project id is accepted; a non-empty one must pass
                // CppMethods.CheckCustomerProjectId.
                if (!string.IsNullOrEmpty(InstallModel.CustomerProjectID))
                {
                    if (!CppMethods.CheckCustomerProjectId(InstallModel.CustomerProjectID))
                    {
                        caption = Resource.Invalid_CustomerProjectId_Title;
                        message = Resource.Invalid_CustomerProjectId_Text;
                        return false;
                    }
                }
                
                if(InstallModel.GetActivationToken)
                {
                    // An activation token needs a file path and password, the file must exist, and
                    // it must not be on a remote path, checked in that order.
                    if (string.IsNullOrEmpty(InstallModel.LicenseFilePath) || string.IsNullOrEmpty(InstallModel.LicenseFilePwd))
                    {
                        caption = Resource.Invalid_ActivationToken_Title;
                        message = Resource.Invalid_ActivationToken_Text;
                        return false;
                    }
                    if (!System.IO.File.Exists(InstallModel.LicenseFilePath))
                    {
                        caption = Resource.Error_ActivationFilePath_Title;
                        message = string.Format(Resource.Error_Path_Is_Not_Accessed, InstallModel.LicenseFilePath);
                        return false;
                    }
                    if (FileSystem.IsRemotePath(InstallModel.LicenseFilePath))
                    {
                        caption = Resource.Error_ActivationFilePath_Title;
                        message = Resource.Error_ActivationFilePath_Text;
                        return false;
                    }
                }
            }

            caption = null;
            message = null;
            return true;
        }

        /// <summary>
        /// Записывает ошибку, если значение неправильное
        /// </summary>
        private void CheckCorrectErrorMessage()
        {
            // Used for runtime distributions after OnDetectCompleteRuntime, where no pages run
            // checks.
            string message;
            if (!CheckCorrect(out message))
            {
                ErrorMessage = message;
            }
        }

        private bool CheckCorrect(out string message)
        {
            // A blank location is accepted only for a plain Uninstall that does not remove a
            // runtime component.
            if (string.IsNullOrWhiteSpace(Location) && (InstallAction != LaunchAction.Uninstall || InstallModel.IsRuntimeUninstallRequired))
            {
                message = Resource.InvalidLocation_Page_Text;
                return false;
            }
            else if (IsDeveloperInstalled)
            {
                message = Resource.Error_Runtime_After_Developer_Operation;
                return false;
            }
            else
            {

                // The path is checked only when installing; removing a component skips it.
                if (!InstallModel.IsRuntimeUninstallRequired)
                {
                    try
                    {
                        FileSystem.CheckPathValid(Location, false);
                    }
                    catch (UserMessageException ex)
                    {
                        message = Resource.InvalidLocation_Page_Text + "\r\n\r\n" + ex.Message;
                        return false;
                    }
                }

                if (IsExtractMode)
                {
                    message = "";
                    return true;
                }

                else
                {

                    // Removal needs the registry to list the install folder and a valid product
                    // name; both come from UninstallVars.
                    if (InstallModel.IsRuntimeUninstallRequired)
                    {
                        if (!UninstallVars.IsInstallDirRegistered || !UninstallVars.IsProductNameValid)
                        {
                            message = Resource.Detect_Nothing_Install;
                            return false;
                        }
                    }
                    else
                    {

                        if (InstallVars.IsInstallDirRegisteredForAnotherProduct)
                        {
                            message = string.Format(Resource.Error_Installdir_Already_Registered, Location);
                            return false;
                        }
                        // The COM conflict matters only when RegisterComInRuntime is "Yes",
                        // compared ignoring case.
                        if (InstallVars.IsComRegisteredForAnotherProduct && InstallModel.RegisterComInRuntime.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            message = Resource.Error_COM_Already_Registered;
                            return false;
                        }
                        // Exactly one of the local license server and a server name is allowed:
                        // LicenseSrv false with server "srv1" passes, while neither or both fail.
                        if (!InstallModel.LicenseSrv && string.IsNullOrEmpty(InstallModel.ServerLocation))
                        {
                            message = Resource.Error_Servername_Not_Specified;
                            return false;
                        }
                        if (InstallModel.LicenseSrv && !string.IsNullOrEmpty(InstallModel.ServerLocation))
                        {
                            message = Resource.Error_Servername_Incompatible_With_Licensesrv;
                            return false;
                        }
                    }


                    message = null;
                    return true;
                }
            }

        }

        /// <summary>
        /// MessageBox с подтверждением отмены
        /// </summary>
        private void AskCancelConfirmation()
        {
            // Once cancelled the user is not asked again; answering No leaves IsCancelled false.
            if (IsCancelled)
                return;

            string caption = Resource.Common_CancelConfirm_Title;
            string message = Resource.Common_CancelConfirm_Description;
            if (System.Windows.MessageBox.Show(message, caption, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                IsCancelled = true;
            }
        }



        public void PageExit(object page, UiStateProcessor.PageExit exit)
        {
            // Only the developer distribution validates, and only when leaving a real page with
            // Next or NextAuto; on failure the current page stays shown.
            bool isPageStateCorrect = true;
            if (!IsRuntime)
            {
                if (exit == UiStateProcessor.PageExit.Next || exit == UiStateProcessor.PageExit.NextAuto )
                {
                    if (page != null)//текущая страница не Welcome и не Progress
                    {
                        isPageStateCorrect = CheckCorrectMessageBox(page.GetType());
                    }
                }
            }

            if (isPageStateCorrect)
            {
                var pageType = _uiStateProcessor.Process(page, exit);
                App.Current.Frame.SwitchPage(pageType);
            }
        }

        public int ProductLanguage { get; } = 1033;

        public bool AutoGoNext
        {
            get
            {
                // A missing key or value gives true, the value "1" gives false, and any other
                // value gives true.
                using (RegistryKey key = RegistryWrap.OpenRegistryKey(RegistryWrap.KeyLocation.LocalMachine, "SOFTWARE\\TORLATIX\\SDK\\12\\FineReader Engine", false))
                {
                    object debugVars = key?.GetValue("SetupUiDebugMode");
                    if (debugVars == null) return true;
                    return !debugVars.ToString().Equals("1");
                }
            }

        }

        public bool CanCloseFrame()
        {
            // While confirmation is needed the user is asked; closing is allowed only if they
            // cancel and no phase is running, otherwise a Yes during apply only sets IsCancelled
            // so later callbacks return Cancel.
            if (_needConfirmCancel)//если ещё не запущена установка, спрашиваем подтверждения отмены
            {
                AskCancelConfirmation();

                return _canCloseFrameNow && IsCancelled;
            }

            return _canCloseFrameNow;
        }

        private class EngineVariables
        {
            public const string InstallationType = "INSTALLATION_TYPE";

            public const string ShortName = "ShortName";
        }
    }


}
