using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using InstGlobal.UserAuth;
using InstHostWpf.Services;
using InstInterface;
using InstInterface.Requirements;
using Microsoft.Win32;
using SupportLib;
using Xunit;

namespace Installer.Core.Tests
{
    /// <summary>
    /// The installer's services, which use no WPF type, behind the pages.
    /// </summary>
    public class ServicesTests
    {
        private class LargeProduct : Instructions.Instructions
        {
            public override ProductDescription ProductDescription
            {
                get
                {
                    ProductDescription product = base.ProductDescription;
                    product.ProductSize = long.MaxValue;
                    return product;
                }
            }
        }

        private class SharedRequirements : Instructions.Instructions
        {
            public override List<ProductRequirement> GetRequirements()
            {
                return new List<ProductRequirement>() { new WMIRequirement(), new BitGuardWarningRequirement() };
            }
        }

        [Fact]
        public void PathValidation_AnswersIncorrect_NotFound_Created_OrShortOfSpace()
        {
            // The instruction the loader's hidden type names would have found.
            typeof(InstructionLoader).GetProperty("product").SetValue(InstructionLoader.GetInstance(), new LargeProduct());
            PathValidationService service = PathValidationService.GetInstance();
            // A folder named after a drive letter, in the working folder.
            string folder = "C:installer-test-" + Guid.NewGuid().ToString("N");
            try
            {
                service.Path = "relative";
                Assert.Equal(PathState.Incorrect, service.CurrentPathState);
                service.Path = @"C:\a|b";
                Assert.Equal(PathState.Incorrect, service.CurrentPathState);
                Assert.False(service.CreateFolder());

                service.Path = folder;
                Assert.Equal(PathState.FolderNotFound, service.CurrentPathState);
                Assert.True(service.CreateFolder());
                Assert.Equal(PathState.NotEnoughMemory, service.CurrentPathState);
                Assert.True(Directory.Exists(folder));

                service.Path = folder;
                Assert.Equal(PathState.NotEnoughMemory, service.CurrentPathState);
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder);
                }
            }
        }

        [Fact]
        public void RegistryActions_WriteIntoExistingKeys_UnlessToldToCreate()
        {
            string key = @"SOFTWARE\InstallerTests\" + Guid.NewGuid().ToString("N");
            using (new RegistryCleanup(key))
            {
                Assert.False(RegistryActions.WriteValueToSubKey(key, "Location", "x"));
                Assert.False(RegistryActions.IsSubKeyExists(key));
                Assert.Throws<NullReferenceException>(() => RegistryActions.GetSubKeyValue(key, "Location"));

                Assert.True(RegistryActions.WriteValueToSubKey(key + @"\1.0", "Location", "x", create: true));
                Assert.True(RegistryActions.WriteValueToSubKey(key + @"\1.0", "Location", "y"));
                Assert.Equal("y", RegistryActions.GetSubKeyValue(key + @"\1.0", "Location"));
                using (RegistryKey parent = Registry.CurrentUser.OpenSubKey(key))
                {
                    Assert.Equal("1.0", string.Join(",", RegistryActions.GetSubKeys(parent).Select(subKey => subKey.Name.Split('\\').Last())));
                }
                Assert.Empty(RegistryActions.GetSubKeys(null));
            }
        }

        [Fact]
        public void RequirementService_ChecksEachRequirementOnce_AndStopsAtABreakingOne()
        {
            RequirementService service = RequirementService.GetInstance();
            int defined = 0;
            service.Defined = () => defined++;

            service.Soft = new List<IProductInstallInstruction>() { new SharedRequirements(), new SharedRequirements() };
            service.Define();
            Assert.Equal("Windows Management Instrumentation,InstInterface.Requirements.BitGuardWarningRequirement", string.Join(",", service.Requirements));
            // Mono has no WMI provider.
            Assert.True(service.ContainsMissing);

            // Not on Windows: the system requirement fails and ends the inspection.
            service.Soft = new List<IProductInstallInstruction>() { new Instructions.Instructions(), new SharedRequirements() };
            service.Define();
            Assert.Equal("Windows 1.0.0.0", string.Join(",", service.Requirements));
            Assert.False(service.NeedReboot);
            Assert.Equal(2, defined);
        }

        [Fact]
        public void AuthorizationService_SignInAndRegistration_GetTheUserAreasRefusal()
        {
            AuthorizationService service = AuthorizationService.GetInstance();
            service.CurrentProduct = new Instructions.Instructions();

            service.Authorize(new User() { Login = "user@example.com", Password = "secret" });
            Assert.Equal(ErrCode.NoServerConnection, service.ErrorCode);
            Assert.Null(service.LoggedUser);

            service.ErrorCode = ErrCode.None;
            service.Registration(new User() { Login = "new@example.com", Password = string.Empty });
            Assert.Equal(ErrCode.NoServerConnection, service.ErrorCode);
            Assert.Null(service.LoggedUser);
            Assert.False(service.GetLicense());
            Assert.Equal("No connection to the server", service.ErrorCode.GetEnumDescription());
        }

        [Fact]
        public void MetricService_PreparesTheOffersLink_UnlessTheUserAreaRefuses()
        {
            FieldInfo link = typeof(MetricService).GetField("_preparedLink", BindingFlags.NonPublic | BindingFlags.Static);
            User user = new User() { Login = "user@example.com", PasswordHash = "hash", UserId = "42" };
            Instructions.Instructions product = new Instructions.Instructions() { Status = ProductInstructionStatusEnum.Update };

            MetricService.SetAttributes(product, user);
            Assert.Equal("https://www.offers.example/ru/offers/zenvalordroidenterprise/?version=2.4.5.0&area=ru&type=upd&user=42", link.GetValue(null));

            // A new installation asks the user area for the user's sales.
            product.Status = ProductInstructionStatusEnum.Install;
            MetricService.SetAttributes(product, user);
            Assert.Equal(string.Empty, link.GetValue(null));
        }
    }
}
