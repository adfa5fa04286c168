using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.AccessControl;
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.Strategy;
using belbebex.wpos.App.Configuration;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void ServiceLocatorHandsOutTheRegisteredFacadeThenTheDefaultOneAndKeepsWhatWasSetBefore()
        {
            typeof(ServiceLocator).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            ServiceLocator.CurrentApplication = new ApplicationInfo { CurrentProcessInstanceID = "POS" };
            Assert.IsType<CommunicationFacade>(ServiceLocator.GetInstance<ICommunicationFacade>());
            Assert.Equal("POS", ServiceLocator.CurrentApplication.CurrentProcessInstanceID);
            CommunicationFacade registered = new CommunicationFacade();
            ServiceLocator.GetInstance().SetInstanceToMem<ICommunicationFacade>(registered);
            Assert.Same(registered, ServiceLocator.GetInstance<ICommunicationFacade>());
            Assert.NotSame(registered, ServiceLocator.GetInstance<ICommunicationFacade>());
        }

        /// <summary>An object set, or the cache reset, on the locator as the non-generic GetInstance first gives it.</summary>
        [Fact]
        public void ServiceLocatorFirstReachedWithoutATypeTakesAnObjectAndResetsItsCache()
        {
            FieldInfo field = typeof(ServiceLocator).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            object before = field.GetValue(null);
            try
            {
                field.SetValue(null, null);
                CommunicationFacade registered = new CommunicationFacade();
                ServiceLocator.GetInstance().SetInstanceToMem<ICommunicationFacade>(registered);
                Assert.Same(registered, ServiceLocator.GetInstance<ICommunicationFacade>());
                field.SetValue(null, null);
                ServiceLocator.GetInstance().ResetCache<ICommunicationFacade>();
                Assert.IsType<CommunicationFacade>(ServiceLocator.GetInstance<ICommunicationFacade>());
            }
            finally
            {
                field.SetValue(null, before);
            }
        }

        [Fact]
        public void ConfigurationNodesAreSavedToTheFileAndReadBack()
        {
            string before = ConfigureFile.GetUniqueNodeValue(ConfigureFileType.Request, "LoginRequest");
            ConfigureFile.SaveUniqueNodeValue(ConfigureFileType.Request, "LoginRequest", "0");
            try { Assert.Equal("0", ConfigureFile.GetUniqueNodeValue(ConfigureFileType.Request, "LoginRequest")); }
            finally { ConfigureFile.SaveUniqueNodeValue(ConfigureFileType.Request, "LoginRequest", before); }
        }

        [Fact]
        public void WXMutexRefusesASecondHolderOfTheSameIdUntilTheFirstEnds()
        {
            string id = "CommonTests" + System.Guid.NewGuid().ToString("N");
            WXMutex first = new WXMutex(id);
            Assert.True(first.Start(false));
            Assert.False(StartOnOtherThread(new WXMutex(id)));
            first.End();
            Assert.True(StartOnOtherThread(new WXMutex(id)));
        }

        private static bool StartOnOtherThread(WXMutex mutex)
        {
            bool started = false;
            Thread thread = new Thread(() => { started = mutex.Start(false); mutex.End(); });
            thread.Start();
            thread.Join();
            return started;
        }

        [Fact]
        public void AccessControllerAllowsAndRefusesByTheRulesOfTheOperation()
        {
            Give(OperationType.AllowMergeInterlinearOnManuscript, new Fixed(false).Or(new Fixed(true)));
            Give(OperationType.AllowEditInterlinearOnManuscript, new Fixed(true).And(new Fixed(false)));
            ServiceLocator.CurrentTask = new TaskInfo();
            AuthorizationContext context = new AuthorizationContext(1, 1, false);
            Assert.True(AccessController.Validate(context, OperationType.AllowMergeInterlinearOnManuscript));
            Assert.False(AccessController.Validate(context, OperationType.AllowEditInterlinearOnManuscript));
            Assert.False(AccessController.Validate(context, OperationType.AllowCopyVerseTextToOtherUsers));
            ServiceLocator.CurrentTask.IsTemp = true;
            Assert.False(AccessController.Validate(context, OperationType.AllowMergeInterlinearOnManuscript));
        }

        /// <summary>The version check of the POS and the live updater (1: A is older, -1: B is older) takes the parts in turn, so a
        /// build or minor part of 100 or more does not run into the next one.</summary>
        [Fact]
        public void VersionsCompareByTheirPartsInTurn()
        {
            Assert.Equal(1, APPVersionInfo.Compare(new APPVersionInfo("1.0.100"), new APPVersionInfo("1.1.0")));
            Assert.Equal(-1, APPVersionInfo.Compare(new APPVersionInfo("1.2.0"), new APPVersionInfo("1.1.150")));
        }

        // The operation table and an operation's rule are internal to Common; they are set the way Common sets them.
        private static void Give(OperationType type, IRules rule)
        {
            OperationInfo operation = new OperationInfo { OperationTag = type.ToString() };
            typeof(OperationInfo).GetProperty("Rule", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(operation, rule);
            FieldInfo table = typeof(ServiceLocator).GetField("operationTable", BindingFlags.Instance | BindingFlags.NonPublic);
            ((Dictionary<OperationType, OperationInfo>)table.GetValue(ServiceLocator.GetInstance()))[type] = operation;
        }

        private class Fixed : BaseRule
        {
            private readonly bool value;
            public Fixed(bool value) { this.value = value; }
            public override bool Apply(IRuleContext facts, IVariant result) { result.SetBoolean(value); return value; }
        }
    }
}
