/*
 * Loads the setup UI assemblies from the setup folder under the build output by reflection and
 * checks their resource texts, the customer project id rule and the install path check. Resource
 * finds a type in setup/<setup>/<assembly>.dll, and Text reads one of its public static string
 * properties, the form of a generated resource class.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Samples.Tests
{
    public class SetupUITests
    {
        static Type Resource(string setup, string assembly, string type)
        {
            // Assembly.GetType returns null for an unknown type name, which would surface later at
            // GetProperty or GetMethod.
            return Assembly.LoadFrom(Path.Combine(Sample.Bin, "setup", setup, assembly + ".dll")).GetType(type);
        }

        static string Text(Type resource, string name)
        {
            return (string)resource.GetProperty(name, BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void LicenseServerSetupTextsLoadAndTakeTheirArguments()
        {
            Type resource = Resource("LicenseServer", "Torlatix.LicenseServer.Setup.UI", "Torlatix.LicenseServer.Setup.UI.Resource");
            Assert.Equal("License Server", Text(resource, "DisplayProductName"));
            // The arguments go in as parameter name, allowed values and bad value, while the text
            // puts the value first: "PROTOCOL", "A, B" and "x" give "The value x is not valid for
            // PROTOCOL; use one of: A, B."
            Assert.Equal("The value x is not valid for PROTOCOL; use one of: A, B.",
                string.Format(Text(resource, "Invalid_Parameter_Value_Enum"), "PROTOCOL", "A, B", "x"));
            // This text takes the parameter name as {0} and the value as {1}.
            Assert.Equal("The value 7 is not valid for WIBUDR.", string.Format(Text(resource, "Error_Invalid_Parameter_Value"), "WIBUDR", "7"));
        }

        [Fact]
        public void SdkSetupTextsLoadWithTheEulaAsRtf()
        {
            Type resource = Resource("Sdk", "Torlatix.FlexiCaptureSdk.Setup.UI", "Torlatix.FlexiCaptureSdk.Setup.UI.Resource");
            // The EULA resource holds RTF text, which starts with the {\rtf1 header.
            Assert.StartsWith("{\\rtf1", Text(resource, "EULA"));
            Assert.Equal("The value x is not valid for MODULES; use one of: A, B.",
                string.Format(Text(resource, "Invalid_Parameter_Value"), "MODULES", "A, B", "x"));
            Assert.Equal("The samples folder /s holds files. Do you want to delete it?",
                string.Format(Text(resource, "Remove_Samples_Folder_Page_Text_1"), "/s"));
        }

        [Fact]
        public void SdkSetupCustomerProjectIdIsTwentyLettersOrDigits()
        {
            MethodInfo isValid = Resource("Sdk", "Torlatix.FlexiCaptureSdk.Setup.UI", "Torlatix.FlexiCaptureSdk.Setup.UI.Utility.LicenseHelper")
                .GetMethod("IsValidCustomerProjectId");
            Func<string, bool> valid = id => (bool)isValid.Invoke(null, new object[] { id });
            // Exactly twenty characters pass, while nineteen or twenty-one zeros fail; nineteen
            // zeros plus '-' has the right length but a character that is neither letter nor
            // digit.
            Assert.True(valid(new string('0', 20)));
            Assert.False(valid(new string('0', 19)));
            Assert.False(valid(new string('0', 21)));
            Assert.False(valid(new string('0', 19) + "-"));
        }

        [Fact]
        public void SdkSetupPathCheckLeavesAnExistingEmptyFolder()
        {
            string existing = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // CheckPathValid is private and static, and it is called with a path two levels inside
            // an existing empty folder and false as its second argument. Afterwards that folder
            // must still exist and stay empty, so the check neither creates anything below it nor
            // removes it.
            Resource("Sdk", "Torlatix.FlexiCaptureSdk.Setup.UI", "Torlatix.FlexiCaptureSdk.Setup.UI.FileSystem")
                .GetMethod("CheckPathValid", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { Path.Combine(existing, "TORLATIX SDK", "12"), false });
            Assert.True(Directory.Exists(existing));
            Assert.Empty(Directory.GetFileSystemEntries(existing));
            Directory.Delete(existing);
        }
    }
}
