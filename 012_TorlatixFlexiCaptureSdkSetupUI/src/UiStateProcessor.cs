/*
 * Decides which installer page follows the current one for a given exit action, using a transition
 * table built once in the constructor. Each (page type, exit) key maps to an ordered list of
 * candidate targets, and each candidate has an optional condition on the Model. Process returns
 * the first candidate whose condition is null or true; a null target type means there is no next
 * page. Conditions are lambdas that read the model when Process runs, not when the table is built,
 * so the route follows the model's current state. NextAuto lists are built from the Next lists by
 * putting the current page in front, guarded by the model's AutoGoNext flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public class UiStateProcessor
    {
        /// <summary>
        /// Exit actions a page reports. Next, Back and Cancel, plus the maintenance choices Modify,
        /// Uninstall and Repair, are used as table keys. NextAuto is the key for automatic
        /// advancing.
        /// </summary>
        public enum PageExit
        {
            Next,
            Cancel,
            Back,
            NextAuto,
            Modify,
            Uninstall,
            Repair
        }

        /// <summary>
        /// Table key that pairs a page type with an exit; the page type is null for the state
        /// before the first page. Value equality and a matching hash let a State built in Process
        /// find the entry registered by a separately built State.
        /// </summary>
        private class State
        {
            private readonly Type _state;

            private readonly PageExit _exit;

            private bool Equals(State other) => _state == other._state && _exit == other._exit;

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // Exact runtime type comparison, so an object of any other type never equals a
                // State.
                if (obj.GetType() != GetType()) return false;
                return Equals((State) obj);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Mixes the type hash with a multiplier of 397 and XORs in the exit. The
                    // unchecked block lets overflow wrap instead of throwing. A null page type
                    // contributes 0, which is how the start state hashes.
                    return ((_state != null ? _state.GetHashCode() : 0)*397) ^ (int) _exit;
                }
            }

            /// <summary>
            /// The static object.Equals handles null operands before calling the override, so
            /// comparing a State with null does not throw.
            /// </summary>
            public static bool operator ==(State left, State right) => Equals(left, right);

            public static bool operator !=(State left, State right) => !Equals(left, right);

            public State(Type state, PageExit exit)
            {
                _state = state;
                _exit = exit;
            }
        }

        /// <summary>
        /// Multimap from a key to an ordered list of values; the order matters because Process
        /// takes the first candidate whose condition passes.
        /// </summary>
        private class ConditionExitsTable<TKey, TValue>
        {
            private readonly Dictionary<TKey, List<TValue>> _data = new Dictionary<TKey, List<TValue>>();

            /// <summary>
            /// Appends to an existing list, so repeated calls for one key add candidates in call
            /// order.
            /// </summary>
            public void Add(TKey k, TValue v)
            {
                List<TValue> set;
                if (_data.TryGetValue(k, out set))
                {
                    set.Add(v);
                }
                else
                {
                    _data.Add(k, new List<TValue> {v});
                }
            }

            /// <summary>
            /// Dictionary.Add throws if the key already exists, so a key can be registered through
            /// this overload only once. AddAutoTransitions relies on the NextAuto key not yet being
            /// present. The candidates are copied into a new list.
            /// </summary>
            public void Add(TKey k, IEnumerable<TValue> v)
            {
                _data.Add(k, v.ToList());
            }

            public bool TryGetValue(TKey k, out List<TValue> value) => _data.TryGetValue(k, out value);
        }

        /// <summary>
        /// Per instance, so each UiStateProcessor builds its own table bound to its own model.
        /// </summary>
        private readonly ConditionExitsTable<State, Tuple<Type, Func<bool>>> Transitions =
            new ConditionExitsTable<State, Tuple<Type, Func<bool>>>();

        private void AddTransition(Type current, PageExit exit,
            IEnumerable<Tuple<Type, Func<bool>>> conditions)
        {
            var state = new State(current, exit);
            Transitions.Add(state, conditions);
        }

        /// <summary>
        /// Registers one unconditional target; passing a null target makes that exit end the page
        /// flow.
        /// </summary>
        private void AddTransition(Type current, PageExit exit, Type target)
        {
            var state = new State(current, exit);
            Transitions.Add(state, new Tuple<Type, Func<bool>>(target, null));
        }

        public UiStateProcessor(Model model)
        {
            InitializeTransitions(model);
        }

        /// <summary>
        /// Example: on ApplyPage with Next, where HasErrors is false, IsFullUIMode is true and
        /// IsRuntime is false, ErrorPage and the null entry are skipped and SuccessPage is
        /// returned. A null page type looks up the start state.
        /// </summary>
        public Type Process(object page, PageExit next)
        {
            var pageType = page?.GetType();
            var state = new State(pageType, next);

            // A (page, exit) pair with no registered entry is rejected with an exception.
            if (!Transitions.TryGetValue(state, out var value))
            {
                throw new Exception("Invalid page transition: " + pageType + " -> " + next);
            }

            foreach (var transition in value)
            {
                // A null condition means unconditional, so a final entry without a condition acts
                // as the default.
                if (transition.Item2 != null && !transition.Item2())
                {
                    continue;
                }

                this.Log(LogLevel.Verbose,
                    "Page transition: " + pageType + " -> " + next + " = " + transition.Item1);

                return transition.Item1;
            }

            // Reached only when every candidate's condition returned false.
            throw new Exception("Invalid page transition: " + pageType + " -> " + next + " " + value);
        }

        /// <summary>
        /// Copies the existing Next-style list and puts (current page, !AutoGoNext) in front.
        /// Example: on FirstPage with NextAuto, AutoGoNext false returns FirstPage, so the page
        /// stays. AutoGoNext true falls through to ErrorPage or DetectPage, exactly as Next would.
        /// </summary>
        private void AddAutoTransitions(Model model, Type current, PageExit next,
            PageExit nextAuto = PageExit.NextAuto)
        {
            var state = new State(current, next);

            // The plain Next entry for the page must be registered before this call, or the lookup
            // fails.
            if (!Transitions.TryGetValue(state, out var targets))
            {
                throw new Exception("Page transition not initialized: " + current + " -> " + next);
            }

            // Works on a copy so the insert below leaves the Next list itself unchanged.
            var newTargets = targets.ToList();

            // The lambda captures model and is evaluated on every Process call, so AutoGoNext is
            // read at navigation time.
            newTargets.Insert(0, new Tuple<Type, Func<bool>>(current, () => !model.AutoGoNext));
            AddTransition(current, nextAuto, newTargets);
        }

        private void InitializeTransitions(Model model)
        {
            // Each init method registers keys for its own page only, so their order here does not
            // matter. Inside an init method, the Next entry must come before AddAutoTransitions.
            initNullPage();
            initFirstPage(model);
            initDetectPage(model);
            initEulaPage(model);
            initVirtualMachinePage();
            initFeaturePage(model);
            initMaintenancePage(model);
            initInstallationDetailsPage(model);
            initServerOptionsPage(model);
            initCustomerProjectIdPage(model);
            initEmptyCpidPage(model);
            initReadyToInstallPage(model);
            initPlanPage(model);
            initApplyPage(model);
            initRepairPage(model);
            initUninstallPage(model);
            initRemoveSamplesFolderPage(model);
            initErrorPage(model);
            initSuccessPage();
        }

        private void initSuccessPage()
        {
            // Cancel on the success page ends the flow with no next page.
            AddTransition(typeof (SuccessPage), PageExit.Cancel, (Type) null);
        }

        private void initErrorPage(Model model)
        {
            // The error page's automatic advance stays on the error page unless silent mode is on;
            // in silent mode the flow ends with null.
            AddTransition(typeof (ErrorPage), PageExit.NextAuto, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => !model.IsSilentMode),
                new Tuple<Type, Func<bool>>(null, null)
            });
            AddTransition(typeof (ErrorPage), PageExit.Cancel, (Type) null);
        }

        private void initApplyPage(Model model)
        {
            // Errors lead to the error page. Without full UI, or in runtime mode, the flow ends
            // with null instead of showing the success page. Otherwise SuccessPage is returned.
            AddTransition(typeof (ApplyPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(null, () => !model.IsFullUIMode || model.IsRuntime),
                new Tuple<Type, Func<bool>>(typeof (SuccessPage), null)
            });
            AddAutoTransitions(model, typeof (ApplyPage), PageExit.Next);
            AddTransition(typeof (ApplyPage), PageExit.Cancel, (Type) null);
        }

        private void initRemoveSamplesFolderPage(Model model)
        {
            // Going back returns to the maintenance page during a repair, and to the customer
            // project id page otherwise.
            AddTransition(typeof (RemoveSamplesFolderPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (MaintenancePage),
                    () => Model.InstallAction == LaunchAction.Repair),
                new Tuple<Type, Func<bool>>(typeof (CustomerProjectIdPage), null)
            });
            // Going forward leads to the repair page during a repair, and to the ready-to-install
            // page otherwise.
            AddTransition(typeof (RemoveSamplesFolderPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (RepairPage), () => Model.InstallAction == LaunchAction.Repair),
                new Tuple<Type, Func<bool>>(typeof (ReadyToInstallPage), null)
            });
            AddTransition(typeof (RemoveSamplesFolderPage), PageExit.Cancel, (Type) null);
        }

        private void initUninstallPage(Model model)
        {
            AddTransition(typeof (UninstallPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (MaintenancePage), null)
            });
            AddTransition(typeof (UninstallPage), PageExit.Next, typeof (PlanPage));
            AddTransition(typeof (UninstallPage), PageExit.Cancel, (Type) null);
        }

        private void initRepairPage(Model model)
        {
            AddTransition(typeof (RepairPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (MaintenancePage), () => model.ShowRemoveSamplesFolderPage),
                new Tuple<Type, Func<bool>>(typeof (MaintenancePage), null)
            });
            AddTransition(typeof (RepairPage), PageExit.Next, typeof (PlanPage));
            AddTransition(typeof (RepairPage), PageExit.Cancel, (Type) null);
        }

        private void initVirtualMachinePage()
        {
            AddTransition(typeof (VirtualMachinePage), PageExit.Back, typeof (EulaPage));
            AddTransition(typeof (VirtualMachinePage), PageExit.Next, typeof (FeaturePage));
            AddTransition(typeof (VirtualMachinePage), PageExit.Cancel, (Type) null);
        }

        private void initPlanPage(Model model)
        {
            // Extract mode ends the flow with null after planning, before the apply page. Errors
            // still take priority.
            AddTransition(typeof (PlanPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(null, () => model.IsExtractMode),
                new Tuple<Type, Func<bool>>(typeof (ApplyPage), null)
            });
            AddAutoTransitions(model, typeof (PlanPage), PageExit.Next);
            AddTransition(typeof (PlanPage), PageExit.Cancel, (Type) null);
        }

        private void initInstallationDetailsPage(Model model)
        {
            AddTransition(typeof (InstallationDetailsPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (FeaturePage), null)
            });
            // A first install goes on to server options. Otherwise the route depends on whether a
            // customer project id is required, with ready-to-install as the default.
            AddTransition(typeof (InstallationDetailsPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ServerOptionsPage), () => model.IsFirstInstall),
                new Tuple<Type, Func<bool>>(typeof (CustomerProjectIdPage),
                    () => model.InstallModel.IsCpIdRequired),
                new Tuple<Type, Func<bool>>(typeof (ReadyToInstallPage), null)
            });
            AddTransition(typeof (InstallationDetailsPage), PageExit.Cancel, (Type) null);
        }

        private void initServerOptionsPage(Model model)
        {
            AddTransition(typeof (ServerOptionsPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (InstallationDetailsPage), null)
            });
            AddTransition(typeof (ServerOptionsPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof (CustomerProjectIdPage),
                    () => model.InstallModel.IsCpIdRequired),
                new Tuple<Type, Func<bool>>(typeof (ReadyToInstallPage), null)
            });
            AddTransition(typeof (ServerOptionsPage), PageExit.Cancel, (Type) null);
        }

        private void initCustomerProjectIdPage(Model model)
        {
            // Back returns to server options on a first install and to the feature page otherwise.
            AddTransition(typeof (CustomerProjectIdPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ServerOptionsPage), () => model.IsFirstInstall),
                new Tuple<Type, Func<bool>>(typeof (FeaturePage), null)
            });
            // Checked in order: errors, then an empty or null project id leading to EmptyCpidPage,
            // then the samples-folder page if it should be shown, then ready-to-install.
            AddTransition(typeof (CustomerProjectIdPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof (EmptyCpidPage),
                    () => string.IsNullOrEmpty(model.CustomerProjectId)),
                new Tuple<Type, Func<bool>>(typeof (RemoveSamplesFolderPage), () => model.ShowRemoveSamplesFolderPage),
                new Tuple<Type, Func<bool>>(typeof (ReadyToInstallPage), null)
            });
            AddTransition(typeof (CustomerProjectIdPage), PageExit.Cancel, (Type) null);
        }

        private void initEmptyCpidPage(Model model)
        {
            AddTransition(typeof (EmptyCpidPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (CustomerProjectIdPage), null)
            });
            AddTransition(typeof (EmptyCpidPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (RemoveSamplesFolderPage), () => model.ShowRemoveSamplesFolderPage),
                new Tuple<Type, Func<bool>>(typeof (ReadyToInstallPage), null)
            });
        }

        private void initReadyToInstallPage(Model model)
        {
            // Back retraces the forward route in reverse priority: samples folder, then project
            // id, then server options, then the feature page.
            AddTransition(typeof (ReadyToInstallPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (RemoveSamplesFolderPage),
                    () => model.ShowRemoveSamplesFolderPage),
                new Tuple<Type, Func<bool>>(typeof (CustomerProjectIdPage),
                    () => model.InstallModel.IsCpIdRequired),
                new Tuple<Type, Func<bool>>(typeof (ServerOptionsPage), () => model.IsFirstInstall),
                new Tuple<Type, Func<bool>>(typeof (FeaturePage), null)
            });
            AddTransition(typeof (ReadyToInstallPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof (PlanPage), null)
            });
            AddTransition(typeof (ReadyToInstallPage), PageExit.Cancel, (Type) null);
        }

        private void initMaintenancePage(Model model)
        {
            // The maintenance page has no Next entry; it leaves only through Modify, Uninstall,
            // Repair or Cancel.
            AddTransition(typeof (MaintenancePage), PageExit.Modify, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (FeaturePage), null)
            });
            AddTransition(typeof (MaintenancePage), PageExit.Uninstall, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (UninstallPage), null)
            });
            AddTransition(typeof (MaintenancePage), PageExit.Repair, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (RemoveSamplesFolderPage), () => model.ShowRemoveSamplesFolderPage),
                new Tuple<Type, Func<bool>>(typeof (RepairPage), null)
            });
            AddTransition(typeof (MaintenancePage), PageExit.Cancel, (Type) null);
        }

        private void initFeaturePage(Model model)
        {
            // Back returns to the EULA page when the install action is Install, and to the
            // maintenance page for any other action.
            AddTransition(typeof (FeaturePage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (EulaPage), () => Model.InstallAction == LaunchAction.Install),
                new Tuple<Type, Func<bool>>(typeof (MaintenancePage), null)
            });
            AddTransition(typeof (FeaturePage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof (InstallationDetailsPage), () => model.IsFirstInstall),
                new Tuple<Type, Func<bool>>(typeof (CustomerProjectIdPage),
                    () => model.InstallModel.IsCpIdRequired),
                new Tuple<Type, Func<bool>>(typeof (ReadyToInstallPage), null)
            });
            AddTransition(typeof (FeaturePage), PageExit.Cancel, (Type) null);
        }

        private void initEulaPage(Model model)
        {
            // The virtual machine page is shown only on a first install where a virtual machine
            // was detected.
            AddTransition(typeof (EulaPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (VirtualMachinePage),
                    () => model.IsFirstInstall && model.IsVirtualMachineDetected),
                new Tuple<Type, Func<bool>>(typeof (FeaturePage), null)
            });
            AddTransition(typeof (EulaPage), PageExit.Cancel, (Type) null);
        }

        private void initDetectPage(Model model)
        {
            // The order decides ties. Example: with no errors, full UI, not runtime and
            // InstallAction Uninstall, the error, plan and repair entries are skipped and
            // UninstallPage is returned. If a bundle upgrade is also required, RepairPage wins
            // because it comes earlier.
            AddTransition(typeof (DetectPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof (PlanPage), () => !model.IsFullUIMode || model.IsRuntime),
                new Tuple<Type, Func<bool>>(typeof (RepairPage),
                    () => Model.InstallAction == LaunchAction.Repair || model.IsBundleUpgradeRequired),
                new Tuple<Type, Func<bool>>(typeof (UninstallPage), () => Model.InstallAction == LaunchAction.Uninstall),
                new Tuple<Type, Func<bool>>(typeof (MaintenancePage), () => !model.IsFirstInstall),
                new Tuple<Type, Func<bool>>(typeof (EulaPage), null)
            });
            AddAutoTransitions(model, typeof (DetectPage), PageExit.Next);
            AddTransition(typeof (DetectPage), PageExit.Cancel, (Type) null);
        }

        private void initFirstPage(Model model)
        {
            AddTransition(typeof (FirstPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof (ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof (DetectPage), null)
            });
            AddAutoTransitions(model, typeof (FirstPage), PageExit.Next);
            AddTransition(typeof (FirstPage), PageExit.Cancel, (Type) null);
        }

        /// <summary>
        /// Process(null, Next) starts navigation; the null start state always leads to FirstPage.
        /// </summary>
        private void initNullPage() => AddTransition(null, PageExit.Next, typeof (FirstPage));
    }
}
