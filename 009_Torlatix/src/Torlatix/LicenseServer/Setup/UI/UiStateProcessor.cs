/*
 * Decides which wizard page follows the current one by looking up the pair of page type and exit
 * action in a table built once per instance. Each pair maps to an ordered list of candidate
 * targets, each with an optional condition closure over the Model. Process returns the first
 * target whose condition is absent or true, so conditions read the model's state at navigation
 * time, not at construction. A null target type is returned as is, and a null page leads through
 * Next to FirstPage. The NextAuto lists of FirstPage, DetectPage, PlanPage and ApplyPage are
 * copies of their Next lists, so each must be added after that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.LicenseServer.Setup.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class UiStateProcessor
    {
        /// <summary>
        /// Table key: a page type plus the exit taken from it. Value equality on both parts lets a
        /// freshly built key in Process find the entry added at setup.
        /// </summary>
        class State
        {
            public State(Type state, PageExit exit)
            {
                _state = state;
                _exit = exit;
            }

            #region Equals

            private bool Equals(State other)
            {
                return _state == other._state && _exit == other._exit;
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != this.GetType()) return false;

                return Equals((State)obj);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // The type's hash is multiplied by 397 and XORed with the exit's enum value;
                    // unchecked keeps the multiplication wrapping even under checked arithmetic,
                    // and a null type, used for the missing-page key, contributes 0.
                    return ((_state != null ? _state.GetHashCode() : 0) * 397) ^ ((int)_exit);
                }
            }

            public static bool operator ==(State left, State right)
            {
                // Static object.Equals handles null operands before calling the Equals override
                // above, so comparing with null does not throw.
                return Equals(left, right);
            }

            public static bool operator !=(State left, State right)
            {
                return !Equals(left, right);
            }

            #endregion

            private readonly Type _state;
            private readonly PageExit _exit;
        }

        /// <summary>
        /// Maps each key to an ordered list; insertion order is the order in which Process tries
        /// the candidates.
        /// </summary>
        class ConditionExitsTable<TKey, TValue>
        {
            /// <summary>
            /// Appends to an existing list, so single-target registrations for the same key
            /// accumulate.
            /// </summary>
            public void Add(TKey k, TValue v)
            {
                List<TValue> r;
                if (_data.TryGetValue(k, out r))
                    r.Add(v);
                else
                    _data.Add(k, new List<TValue> { v });
            }

            /// <summary>
            /// Copies the sequence into a new list; Dictionary.Add throws ArgumentException if the
            /// key is already present, so a key can be registered through this overload only once.
            /// </summary>
            public void Add(TKey k, IEnumerable<TValue> v)
            {
                _data.Add(k, v.ToList());
            }
            public bool TryGetValue(TKey k, out List<TValue> value)
            {
                return _data.TryGetValue(k, out value);
            }
            private readonly Dictionary<TKey, List<TValue>> _data = new Dictionary<TKey, List<TValue>>();

        }

        /// <summary>
        /// Per instance, so each UiStateProcessor builds its own table bound to its own model.
        /// </summary>
        private readonly ConditionExitsTable<State, Tuple<Type, Func<bool>>> Transitions =
            new ConditionExitsTable<State, Tuple<Type, Func<bool>>>();

        private void AddTransition(
            Type current,
            PageExit exit,
            IEnumerable<Tuple<Type, Func<bool>>> conditions)
        {
            var p = new State(current, exit);
            Transitions.Add(p, conditions);
        }

        /// <summary>
        /// A single target with no condition, always taken. Callers pass (Type)null so the compiler
        /// picks this overload over the sequence one; that null is then what Process returns for
        /// the exit.
        /// </summary>
        private void AddTransition(
            Type current,
            PageExit exit,
            Type target)
        {
            var p = new State(current, exit);
            Transitions.Add(p, new Tuple<Type, Func<bool>>(target, null));
        }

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
        /// The conditions capture model, so one table serves the instance's lifetime and reflects
        /// later model changes.
        /// </summary>
        public UiStateProcessor(Model model)
        {
            InitializeTransitions(model);
        }

        /// <summary>
        /// Example: DetectPage with Next, no errors, full UI, no virtual machine, InstallAction
        /// Unknown and product not installed: the ErrorPage, PlanPage and VirtualMachinePage
        /// conditions are false, so the fourth candidate, FeaturePage, is returned.
        /// </summary>
        public Type Process(object page, PageExit next)
        {
            // A null page yields a null type, which matches only the key added in initNullPage.
            var cp = page?.GetType();

            var key = new State(cp, next);
            List<Tuple<Type, Func<bool>>> value;
            if (!Transitions.TryGetValue(key, out value))
            {
                throw new Exception("Invalid page transition: " + cp + " -> " + next);
            }

            foreach (var target in value)
            {
                // A missing condition counts as true, so an unconditional entry ends the search.
                if (target.Item2?.Invoke() ?? true)
                {
                    this.Log(LogLevel.Verbose, "Page transition: " + cp + " -> " + next + " = " + target.Item1);
                    return target.Item1;
                }
            }

            // Reached only when every candidate in the list has a condition and all of them are
            // false.
            throw new Exception("Invalid page transition: " + cp + " -> " + next
                + " " + value);
        }

        /// <summary>
        /// Reuses the Next list for NextAuto, or for the given exit, so both exits follow the same
        /// rules. It throws if Next for the page is not registered yet, so it must be called after
        /// that AddTransition.
        /// </summary>
        void AddAutoTransitions(Model model, Type current, PageExit next, PageExit nextAuto = PageExit.NextAuto)
        {
            List<Tuple<Type, Func<bool>>> value;
            if (!Transitions.TryGetValue(new State(current, next), out value))
            {
                throw new Exception("Page transition not initialized: " + current + " -> " + next);
            }

            var value1 = value.ToList();

            AddTransition(current, nextAuto, value1);
        }

        /// <summary>
        /// Each init method registers distinct keys; the list overload for an already registered
        /// key would throw, so each page's transitions are set up in one place.
        /// </summary>
        void InitializeTransitions(Model model)
        {
            initFirstPage(model);
            initDetectPage(model);

            initVirtualMachinePage();

            initFeaturePage(model);
            initInstallationDetailsPage(model);
            initPlanPage(model);

            initOutOfSpacePage(model);

            initApplyPage(model);
            initSuccessPage();

            initNullPage();

            initMaintenancePage(model);
            initRepairPage(model);
            initUninstallPage();
            initReadyToInstallPage(model);

            initErrorPage(model);
        }


        void initFirstPage(Model model)
        {
            AddTransition(typeof(FirstPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof(DetectPage), null)
            });
            
            AddAutoTransitions(model, typeof(FirstPage), PageExit.Next);

            AddTransition(typeof(FirstPage), PageExit.Cancel, (Type)null);
        }

        void initDetectPage(Model model)
        {
            // Order decides: errors win, then a non-full UI goes straight to planning, then a
            // fresh install on a virtual machine shows VirtualMachinePage before features. Repair
            // or bundle upgrade, uninstall and an installed product follow, and FeaturePage is the
            // fallback.
            AddTransition(typeof(DetectPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(ErrorPage), () => model.HasErrors),

                new Tuple<Type, Func<bool>>(typeof(PlanPage), () => !model.IsFullUIMode),

                new Tuple<Type, Func<bool>>(typeof (VirtualMachinePage), 
                    () => model.IsVirtualMachineDetected && !model.IsProductInstalled),

                new Tuple<Type, Func<bool>>(typeof(FeaturePage), 
                    () => model.InstallAction == LaunchAction.Unknown && !model.IsProductInstalled),
                
                new Tuple<Type, Func<bool>>(typeof(RepairPage), 
                    () => model.InstallAction == LaunchAction.Repair || model.IsBundleUpgradeRequired),
                
                new Tuple<Type, Func<bool>>(typeof(UninstallPage), 
                    () => model.InstallAction == LaunchAction.Uninstall),
                
                new Tuple<Type, Func<bool>>(typeof(MaintenancePage), () => model.IsProductInstalled),
                new Tuple<Type, Func<bool>>(typeof(FeaturePage), null)
            });

            AddAutoTransitions(model, typeof(DetectPage), PageExit.Next);
            AddTransition(typeof (DetectPage), PageExit.Cancel, (Type) null);
        }

        void initVirtualMachinePage()
        {
            AddTransition(typeof (VirtualMachinePage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(FeaturePage), null)
            });

            AddTransition(typeof (VirtualMachinePage), PageExit.Cancel, (Type) null);
        }

        void initFeaturePage(Model model)
        {
            AddTransition(typeof(FeaturePage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(VirtualMachinePage), null)
            });

            AddTransition(typeof(FeaturePage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof(InstallationDetailsPage), null)
            });

            AddTransition(typeof(FeaturePage), PageExit.Cancel, (Type)null);
        }

        void initInstallationDetailsPage(Model model)
        {
            AddTransition(typeof(InstallationDetailsPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(FeaturePage), null)
            });

            // Disk space is checked before ReadyToInstallPage; OutOfSpacePage's Back returns here
            // on a fresh install.
            AddTransition(typeof(InstallationDetailsPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(OutOfSpacePage), () => model.IsOutOfDiskSpace),
                new Tuple<Type, Func<bool>>(typeof(ReadyToInstallPage), null)
            });

            AddTransition(typeof(InstallationDetailsPage), PageExit.Cancel, (Type)null);
        }

        void initPlanPage(Model model)
        {
            // In extract mode the null target is returned instead of ApplyPage, after the error
            // check.
            AddTransition(typeof(PlanPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(null, () => model.IsExtractMode),
                new Tuple<Type, Func<bool>>(typeof(ApplyPage), null)
            });

            AddAutoTransitions(model, typeof(PlanPage), PageExit.Next);

            AddTransition(typeof(PlanPage), PageExit.Cancel, (Type)null);
        }

        void initOutOfSpacePage(Model model)
        {
            // OutOfSpacePage is also reached from RepairPage, so Back goes to
            // InstallationDetailsPage on a fresh install and to RepairPage otherwise. Only Back is
            // registered, so Process throws for any other exit from this page.
            AddTransition(typeof(OutOfSpacePage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(InstallationDetailsPage),
                    () => !model.IsProductInstalled),
                new Tuple<Type, Func<bool>>(typeof(RepairPage), null)
            });
        }

        void initSuccessPage()
        {
            AddTransition(typeof(SuccessPage), PageExit.Cancel, (Type)null);
        }

        void initErrorPage(Model model)
        {
            // The only exits registered here are NextAuto and Cancel. Outside silent mode NextAuto
            // keeps ErrorPage as the target; in silent mode it yields null.
            AddTransition(typeof (ErrorPage), PageExit.NextAuto, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(ErrorPage), () => !model.IsSilentMode),
                new Tuple<Type, Func<bool>>(null, null)
            });

            AddTransition(typeof (ErrorPage), PageExit.Cancel, (Type) null);
        }

        void initApplyPage(Model model)
        {
            // Outside full UI the null target is returned instead of SuccessPage.
            AddTransition(typeof(ApplyPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(null, () => !model.IsFullUIMode),
                new Tuple<Type, Func<bool>>(typeof(SuccessPage), null)
            });

            AddAutoTransitions(model, typeof(ApplyPage), PageExit.Next);

            AddTransition(typeof(ApplyPage), PageExit.Cancel, (Type)null);
        }

        void initUninstallPage()
        {
            AddTransition(typeof(UninstallPage), PageExit.Next, typeof(PlanPage));
            AddTransition(typeof(UninstallPage), PageExit.Cancel, (Type)null);
        }

        void initRepairPage(Model model)
        {
            AddTransition(typeof(RepairPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(OutOfSpacePage), () => model.IsOutOfDiskSpace),
                new Tuple<Type, Func<bool>>(typeof(PlanPage), null)
            });

            AddTransition(typeof(RepairPage), PageExit.Cancel, (Type)null);
        }

        void initReadyToInstallPage(Model model)
        {
            // Back goes to InstallationDetailsPage on a fresh install and to MaintenancePage when
            // the product is installed.
            AddTransition(typeof(ReadyToInstallPage), PageExit.Back, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(InstallationDetailsPage),
                    () => !model.IsProductInstalled),
                new Tuple<Type, Func<bool>>(typeof(MaintenancePage), null)
            });

            AddTransition(typeof(ReadyToInstallPage), PageExit.Next, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(ErrorPage), () => model.HasErrors),
                new Tuple<Type, Func<bool>>(typeof(PlanPage), null)
            });

            AddTransition(typeof(ReadyToInstallPage), PageExit.Cancel, (Type)null);
        }

        void initMaintenancePage(Model model)
        {
            // MaintenancePage uses the Uninstall and Repair exits instead of Next.
            AddTransition(typeof(MaintenancePage), PageExit.Uninstall, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(UninstallPage), null)
            });

            AddTransition(typeof(MaintenancePage), PageExit.Repair, new[]
            {
                new Tuple<Type, Func<bool>>(typeof(RepairPage), null)
            });

            AddTransition(typeof(MaintenancePage), PageExit.Cancel, (Type)null);
        }

        void initNullPage()
        {
            // Key with a null page type, so Process(null, Next) starts the wizard at FirstPage.
            AddTransition(null, PageExit.Next, typeof(FirstPage));
        }
    }
}
