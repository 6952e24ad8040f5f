/*
 * Chooses which registry view or views GetRegistryValue reads, and in which order.
 */
namespace Torlatix.FlexiCaptureSdk.Setup.UI.Utility
{
    enum RegistrySearchPolicy
    {
        OnlyX86 = 1,
        OnlyX64 = 2,
        FirstX86 = 3,
        FirstX64 = 4,
    }
}
