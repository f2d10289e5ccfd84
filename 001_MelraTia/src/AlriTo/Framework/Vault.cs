/*
 * Keeps the device's secrets in one JSON file, with every public call going through Use. Use takes
 * a one-slot async lock, loads the file (or starts empty), runs the caller's lambda on the loaded
 * content and, for changes only, writes the whole content back. Change wraps a mutation and always
 * saves. Read runs a query and never writes, so reading alone never creates the file. Since each
 * call reloads and rewrites everything under the same lock, calls within the process never
 * interleave, and each call sees the previous call's edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using Newtonsoft.Json;

namespace AlriTo.Core.Framework.Utils
{
    /// <summary>
    /// The app's secrets on the device, kept in vault.json in the app's local folder and read
    /// again on each call: the subscriptions registered here (each with its PIN, the SHA-1 of its
    /// SMS activation code and the device id it was activated with), the last subscription and
    /// device id, and the ids of the account-opening (CMD) and teen (CAT) processes.
    /// </summary>
    public static class Vault
    {
        const string FileName = "vault.json";
        /// <summary>
        /// A SemaphoreSlim stands in for lock because Use awaits file I/O while holding it, and a
        /// lock block cannot contain await.
        /// </summary>
        static readonly SemaphoreSlim Lock = new SemaphoreSlim(1, 1);

        class Subscription
        {
            public string Id { get; set; }
            public string Pin { get; set; }
            public string SmsHash { get; set; }
            public string DeviceId { get; set; }
        }

        class Content
        {
            public List<Subscription> Subscriptions { get; set; } = new List<Subscription>();
            public string LastSubscription { get; set; }
            public string DeviceId { get; set; }
            public string LastDeviceId { get; set; }
            public string CmdProcessId { get; set; }
            public string CatProcessId { get; set; }
        }

        static async Task<T> Use<T>(Func<Content, T> action, bool save)
        {
            await Lock.WaitAsync();
            try
            {
                var path = Path.Combine(await LocalFolder.GetLocalDirectory(), FileName);
                // A missing file and a file whose JSON is the literal null both yield an empty
                // Content. Malformed JSON throws out of Use.
                var content = File.Exists(path) ? JsonConvert.DeserializeObject<Content>(await File.ReadAllTextAsync(path)) ?? new Content() : new Content();
                var result = action(content);
                // The result is taken before the write, so a Read returns the same value a Change
                // would have returned.
                if (save)
                    await File.WriteAllTextAsync(path, JsonConvert.SerializeObject(content, Formatting.Indented));
                return result;
            }
            finally
            {
                // Releasing in finally means a throwing action or failed file access does not
                // leave later callers waiting forever.
                Lock.Release();
            }
        }

        /// <summary>
        /// Returning 0 only lets an Action fit Use's Func; the value is discarded.
        /// </summary>
        static Task Change(Action<Content> action) => Use(c => { action(c); return 0; }, true);

        static Task<T> Read<T>(Func<Content, T> read) => Use(read, false);

        static Subscription Find(Content c, string subscriptionId) => c.Subscriptions.FirstOrDefault(s => s.Id == subscriptionId);

        /// <summary>
        /// Registers (or registers again) a subscription on this device; it becomes the last one.
        /// </summary>
        public static Task AddSubscriptionAsync(string subscriptionId, string sms, string pin, string deviceId) => Change(c =>
        {
            // Removing first makes a repeat registration replace the entry and move it to the end
            // of the list, so Find never sees duplicates.
            c.Subscriptions.RemoveAll(s => s.Id == subscriptionId);
            c.Subscriptions.Add(new Subscription
            {
                Id = subscriptionId,
                Pin = pin,
                SmsHash = Convert.ToBase64String(SHA1.HashData(Encoding.UTF8.GetBytes(sms ?? string.Empty))),
                DeviceId = deviceId
            });
            c.LastSubscription = subscriptionId;
            // Both ids are set together, so GetDeviceIdAsync and GetLastDeviceIdAsync agree
            // afterwards.
            c.DeviceId = c.LastDeviceId = deviceId;
        });

        public static Task DeleteSubscriptionAsync(string subscriptionId, string deviceId) => Change(c =>
        {
            // A null deviceId removes the subscription whatever device it was activated with.
            c.Subscriptions.RemoveAll(s => s.Id == subscriptionId && (deviceId == null || s.DeviceId == deviceId));
            // The list is in registration order. With [A, B], last B, deleting B makes A the last
            // one; deleting the only one leaves null.
            if (c.LastSubscription == subscriptionId)
                c.LastSubscription = c.Subscriptions.LastOrDefault()?.Id;
        });

        public static Task<bool> IsSubscribedAsync(string subscriptionId) => Read(c => Find(c, subscriptionId) != null);

        public static Task<bool> HasSubscriptionsAsync() => Read(c => c.Subscriptions.Count > 0);

        public static Task<string> GetLastSubscriptionAsync() => Read(c => c.LastSubscription);

        /// <summary>
        /// The SHA-1 of the subscription's SMS activation code, or null for an unknown subscription.
        /// </summary>
        public static Task<byte[]> GetSmsTokenBytesAsync(string subscriptionId) => Read(c => Find(c, subscriptionId)?.SmsHash is string hash ? Convert.FromBase64String(hash) : null);

        public static Task<string> GetPinAsync(string subscriptionId) => Read(c => Find(c, subscriptionId)?.Pin);

        /// <summary>
        /// For an unknown subscription nothing changes, but the file is still rewritten.
        /// </summary>
        public static Task SetPinAsync(string subscriptionId, string pin) => Change(c =>
        {
            var subscription = Find(c, subscriptionId);
            if (subscription != null)
                subscription.Pin = pin;
        });

        public static Task<string> GetDeviceIdAsync() => Read(c => c.DeviceId);

        /// <summary>
        /// Keeps DeviceId and LastDeviceId equal, as registration does.
        /// </summary>
        public static Task SetDeviceIdAsync(string deviceId) => Change(c => c.DeviceId = c.LastDeviceId = deviceId);

        public static Task<string> GetLastDeviceIdAsync() => Read(c => c.LastDeviceId);

        public static Task<string> GetCmdProcessIdAsync() => Read(c => c.CmdProcessId);

        public static Task SetCmdProcessIdAsync(string processId) => Change(c => c.CmdProcessId = processId);

        public static Task<string> GetCatProcessIdAsync() => Read(c => c.CatProcessId);

        public static Task SetCatProcessIdAsync(string processId) => Change(c => c.CatProcessId = processId);
    }
}
