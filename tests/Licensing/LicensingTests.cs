using System;
using System.ComponentModel;
using System.Threading;
using BriviNex.BaseLib.Licensing;
using Xunit;
using License = BriviNex.BaseLib.Licensing.License;

namespace BriviNex.Tests.Licensing
{
    // The licences here are built in memory through the License API and handed to the licensing through its
    // built-in store; no licence key or file is involved.
    public class LicensingTests
    {
        const string Component = "BriviNex.Tests.Component";
        const long VersionNumber = (5 << 16) | 35;

        /// <summary>An option licensing whose built-in store holds the given licence, or the code's trial.</summary>
        sealed class TestLicensing : OptionLicensing
        {
            readonly License _license;
            readonly bool _trial;

            public TestLicensing(License license, string optionName, TimeSpan trialValidity = default(TimeSpan), bool trial = false)
                : base(Component, Component, VersionNumber, DateTime.MaxValue, trialValidity, optionName)
            {
                _license = license;
                _trial = trial;
            }

            public long TrialDegradeDate { get; set; }

            protected override void DefineBuiltInLicenses(BuiltInStore builtInStore)
            {
                if (_license != null)
                    builtInStore.PutLicense(_license);
                if (_trial)
                    MakeTrialLicense(builtInStore, TrialDegradeDate);
            }
        }

        static License MakeLicense(Action<License> adjust = null)
        {
            var license = new License();
            AddString(license, "ID", Component);
            AddString(license, "Product", Component);
            AddDWord(license, "EnabledPlatforms", (uint) (LicensedPlatforms.X86 | LicensedPlatforms.X64));
            AddMultiString(license, "EnabledOptions", "Connectivity");
            AddMultiString(license, "EnabledCallerNames", "*");
            AddDWord(license, "VersionNumberCovered", (uint) VersionNumber);
            adjust?.Invoke(license);
            return license;
        }

        static void AddString(License license, string name, string value)
        {
            if (!license.HasField(name))
                license.AddDefinition(new DataFieldDefinition(name, LicenseDataType.StringType, 0, ""));
            license.SetStringField(name, value);
        }

        static void AddDWord(License license, string name, uint value)
        {
            if (!license.HasField(name))
                license.AddDefinition(new DataFieldDefinition(name, LicenseDataType.DWordType, 0, ""));
            license.SetDWordField(name, value);
        }

        static void AddMultiString(License license, string name, params string[] value)
        {
            if (!license.HasField(name))
                license.AddDefinition(new DataFieldDefinition(name, LicenseDataType.MultiStringType, 0, ""));
            license.SetMultiStringField(name, value);
        }

        static void AddFileTime(License license, string name, DateTime value)
        {
            if (!license.HasField(name))
                license.AddDefinition(new DataFieldDefinition(name, LicenseDataType.QWordType, 0, ""));
            license.SetFileTimeField(name, value.ToFileTimeUtc());
        }

        [Fact]
        public void LicenceWithTheOptionIsGranted()
        {
            Assert.Null(new TestLicensing(MakeLicense(), "Connectivity").Validate(this));
        }

        [Fact]
        public void OptionTheLicenceLacksIsRefused()
        {
            LicenseException exception = new TestLicensing(MakeLicense(), "Reactive").Validate(this);
            Assert.NotNull(exception);
            Assert.Contains("Reactive option", exception.Message);
        }

        [Fact]
        public void LicenceOfAnotherProductIsRefused()
        {
            Assert.Contains("not for the", new TestLicensing(MakeLicense(l => AddString(l, "Product", "Other")), "Connectivity").Validate(this)?.Message);
        }

        [Fact]
        public void LicenceWithoutThePlatformIsRefused()
        {
            Assert.Contains("current platform", new TestLicensing(MakeLicense(l => AddDWord(l, "EnabledPlatforms", 0)), "Connectivity").Validate(this)?.Message);
        }

        [Fact]
        public void LicenceForAnotherCallerIsRefused()
        {
            var licensing = new TestLicensing(MakeLicense(l => AddMultiString(l, "EnabledCallerNames", "Other")), "Connectivity");
            Assert.Contains("calling executable", licensing.Validate(this)?.Message);
        }

        [Fact]
        public void LicenceNotCoveringThisVersionIsRefused()
        {
            Assert.Contains("VersionNumberCovered", new TestLicensing(MakeLicense(l => AddDWord(l, "VersionNumberCovered", (uint) VersionNumber - 1)), "Connectivity").Validate(this)?.Message);
        }

        [Fact]
        public void ExpiredLicenceIsRefused()
        {
            License license = MakeLicense(l => AddFileTime(l, "NotAfter", DateTime.UtcNow.AddDays(-1)));
            var licensing = new TestLicensing(license, "Connectivity");
            // Refused already by the handler's verification, so no license is in use.
            Assert.Contains("not granted", licensing.Validate(this)?.Message);
            Assert.True(licensing.IsInvalidLicense(license, out string offendingDataField));
            Assert.Equal("NotAfter", offendingDataField);
        }

        [Fact]
        public void DegradedLicenceIsRefused()
        {
            License license = MakeLicense(l => AddFileTime(l, "DegradeDate", DateTime.UtcNow.AddDays(-1)));
            LicenseException exception = new TestLicensing(license, "Connectivity").Validate(this);
            Assert.NotNull(exception);
            Assert.Contains("DegradeDate", exception.Message);
        }

        [Fact]
        public void LicenceIsRefusedOnceItsRunTimeLimitHasPassed()
        {
            var licensing = new TestLicensing(MakeLicense(l => AddDWord(l, "RunTimeLimit", 200)), "Connectivity");
            Assert.Null(licensing.Validate(this));
            Thread.Sleep(300);
            // Another caller name, so that the 10 s cache of the first check does not answer.
            LicenseException exception = licensing.CheckLicenseValidity(this, "Other.exe");
            Assert.NotNull(exception);
            Assert.Contains("RunTimeLimit", exception.Message);
        }

        [Fact]
        public void LicenceWithAnActivationKeyIsNotVerified()
        {
            // No licensor in the code can check an activation key against the secret base.
            License license = MakeLicense(l => l.ActivationKey = new byte[] { 1 });
            Assert.False(new LicenseHandler(Component).IsLicenseValid(null, license));
            Assert.NotNull(new TestLicensing(license, "Connectivity").Validate(this));
        }

        [Fact]
        public void TrialGrantsItsOptionUntilItsRunTimeLimit()
        {
            var licensing = new TestLicensing(null, "Reactive", TimeSpan.FromMilliseconds(300), trial: true);
            Assert.Null(licensing.Validate(this));
            Thread.Sleep(400);
            LicenseException exception = licensing.CheckLicenseValidity(this, "Other.exe");
            Assert.NotNull(exception);
            Assert.Contains("RunTimeLimit", exception.Message);
        }

        [Fact]
        public void TrialPastItsDegradeDateIsRefused()
        {
            var licensing = new TestLicensing(null, "Reactive", TimeSpan.FromMinutes(1), trial: true)
                { TrialDegradeDate = DateTime.UtcNow.AddDays(-1).ToFileTimeUtc() };
            LicenseException exception = licensing.Validate(this);
            Assert.NotNull(exception);
            Assert.Contains("DegradeDate", exception.Message);
        }

        [Fact]
        public void WithoutALicenceNothingIsGranted()
        {
            // The registry store reads nothing here, and the code installs no trial.
            var capabilities = new LicensedCapabilities(Component, new Version(5, 35));
            Assert.False(capabilities.IsOptionAllowed("Connectivity"));
            var exception = Assert.Throws<LicenseException>(() => capabilities.ValidateLicenseOption("LiveBinding", "No \"{0}\"."));
            Assert.Equal("No \"LiveBinding\".", exception.Message);
        }
    }
}
