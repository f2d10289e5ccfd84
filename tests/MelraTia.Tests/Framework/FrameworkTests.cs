/*
 * Checks parts of the shared framework against the app's process-wide EvreTor instance: a
 * registration view model wired to recording proxies, the vault's file round trip,
 * PropertyCopier's member matching and BaseServiceWithChallenge's check of the challenge answer.
 * Recorder<T> stands in for a service interface and keeps every call in a static list for that
 * interface, which a test clears before acting and reads afterwards. Before each test,
 * MELRATIA_DATA is pointed at one fixed temporary folder, so every test here shares that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using DorroVan;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Application;
using MelraTia.Core.Application.Analytics;
using MelraTia.Core.Language;
using Xunit;

namespace MelraTia.Tests.Framework
{
    /// <summary>The framework's own rules, and one view model driven as the app drives it.</summary>
    // The app's process-wide state (EvreTor, the vault) is shared with the bank tests and the app's start: run alone.
    [Collection("BankServer")]
    public class FrameworkTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test;
        /// CreateDirectory reuses the folder when it already exists.
        /// </summary>
        public FrameworkTests()
        {
            var data = Path.Combine(Path.GetTempPath(), "melratia-framework-tests");
            Directory.CreateDirectory(data);
            System.Environment.SetEnvironmentVariable("MELRATIA_DATA", data);
        }

        /// <summary>Answers every call of the interface it stands for, recording them; bool queries answer true, tasks end at once.</summary>
        public class Recorder<T> : DispatchProxy
        {
            /// <summary>
            /// The list is static in a generic class, so each closed type such as
            /// Recorder&lt;IAlertsService&gt; has its own list, shared by every proxy of that
            /// interface in every test; callers clear it before they count.
            /// </summary>
            public static readonly List<(string Name, object[] Args)> Calls = new List<(string, object[])>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // The lock keeps two calls arriving on different threads from corrupting the list.
                lock (Calls)
                    Calls.Add((method.Name, args));
                // The answer depends on the return type: true for bool, a completed Task for Task,
                // the default value such as 0 or false for other value types, and null for void,
                // reference types and Task<T>.
                return method.ReturnType == typeof(bool) ? true : method.ReturnType == typeof(Task) ? Task.CompletedTask : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
            }
        }

        [Fact]
        public async Task Registration_ReportsTheSubscriptionLengthCheckOfGetMobileDeviceId()
        {
            var app = EvreTor.Instance;
            // The recorders replace the services on the shared instance; later tests that read
            // them see these proxies until something sets them again.
            app.AlertsService = DispatchProxy.Create<IAlertsService, Recorder<IAlertsService>>();
            app.DeviceService = DispatchProxy.Create<IVMDeviceService, Recorder<IVMDeviceService>>();
            app.AnalyticsService = new AnalyticsService(new List<IAnalyticsService>());
            app.LanguageService = new LanguageService();
            // Cleared after the services are swapped, so only calls made by this test are counted.
            Recorder<IAlertsService>.Calls.Clear();
            var viewModel = new RegistrationViewModel();

            // Nine digits, one more than the length 8 that the expected alert names, so Register
            // must refuse it.
            viewModel.SubscriptionId.InputValue = "123456789";
            await viewModel.Register();

            // Single also proves that exactly one alert was shown; Args[1] is the alert's second
            // argument, the message text.
            var alert = Recorder<IAlertsService>.Calls.Single(c => c.Name == nameof(IAlertsService.ShowAlert));
            Assert.Equal("!A subscrição deve ter tamanho 8!", alert.Args[1]);
        }

        [Fact]
        public async Task Vault_KeepsASubscriptionInItsFileAcrossAReload()
        {
            await Vault.AddSubscriptionAsync("10000001", "SMS12345", "1234", "device-1");
            var file = Path.Combine(await LocalFolder.GetLocalDirectory(), "vault.json");
            var saved = File.ReadAllText(file);
            // With the file gone the subscription is no longer found, and writing the same text
            // back brings it all back, so the vault's queries go by this file.
            File.Delete(file);
            Assert.False(await Vault.IsSubscribedAsync("10000001"));

            File.WriteAllText(file, saved);
            Assert.True(await Vault.IsSubscribedAsync("10000001"));
            Assert.Equal("1234", await Vault.GetPinAsync("10000001"));
            // The SMS code is kept as the SHA-1 hash of its UTF-8 bytes, not as text, so the
            // comparison is made between hashes.
            Assert.Equal(SHA1.HashData(Encoding.UTF8.GetBytes("SMS12345")), await Vault.GetSmsTokenBytesAsync("10000001"));
            Assert.Equal("10000001", await Vault.GetLastSubscriptionAsync());
            Assert.Equal("device-1", await Vault.GetDeviceIdAsync());
        }

        /// <summary>
        /// Each shared name differs from Target in member kind or type, and OnlyHere has no
        /// counterpart there.
        /// </summary>
        class Source
        {
            public string Name { get; set; }
            public decimal Amount;
            public string Count { get; set; }
            public List<Source> Items { get; set; }
            public string OnlyHere { get; set; }
        }

        class Target
        {
            public string Name;
            public double? Amount { get; set; }
            public int Count { get; set; }
            public Target[] Items { get; set; }
            public string OnlyThere { get; set; } = "kept";
        }

        [Fact]
        public void PropertyCopier_CopiesSameNamedMembersConvertingTheirTypes()
        {
            var target = new Target();
            // Name goes from a property to a field, Amount from a decimal field to a double?
            // property, Count from the text "3" to the int 3, and Items from a List<Source> to a
            // Target[] whose elements are copied by name in the same way.
            PropertyCopier.Copy(new Source { Name = "a", Amount = 12.5m, Count = "3", Items = new List<Source> { new Source { Name = "b" } }, OnlyHere = "x" }, target);

            Assert.Equal("a", target.Name);
            Assert.Equal(12.5, target.Amount);
            Assert.Equal(3, target.Count);
            Assert.Equal("b", target.Items.Single().Name);
            // A member with no source counterpart keeps its initializer's value.
            Assert.Equal("kept", target.OnlyThere);
        }

        /// <summary>
        /// _Invoke always succeeds with an empty OutputData, so any failure comes from the base
        /// class's challenge check.
        /// </summary>
        class Confirmed : BaseServiceWithChallenge
        {
            public override Task<OutputData> _Invoke() => Task.FromResult(new OutputData());
        }

        [Fact]
        public async Task ServiceWithChallenge_RefusesAnIncompleteAnswerUnlessTheChallengeIsWaived()
        {
            var input = new InputData();
            // Only two of the three values are given, so the answer counts as incomplete; the next
            // call gives null input and no challenge at all.
            await Assert.ThrowsAsync<ValidationException>(() => new Confirmed().Invoke(input, new ChallengeData { Value1 = "1", Value2 = "2" }));
            await Assert.ThrowsAsync<ValidationException>(() => new Confirmed().Invoke(null));

            // NotRequired waives the answer entirely, and a full answer with all three values also
            // passes.
            Assert.False((await new Confirmed().Invoke(input, new ChallengeData { NotRequired = true })).HasError);
            Assert.False((await new Confirmed().Invoke(input, new ChallengeData { Value1 = "1", Value2 = "2", Value3 = "3" })).HasError);
        }
    }
}
