// Stands in for the Android key store and fingerprint APIs (Android.Security.Keystore, Java.Security,
// Javax.Crypto, Android.Hardware.Fingerprints, the support FingerprintManagerCompat, KeyguardManager): AES keys
// are kept in memory by alias; the phone's fingerprint sensor is a host setting, and the host touches it.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Android.Content;
using Android.OS;

namespace Java.Security
{
    public interface IKey { string Algorithm { get; } }

    public class GeneralSecurityException : Java.Lang.Exception { public GeneralSecurityException(string m) : base(m) { } }
    public class KeyStoreException : GeneralSecurityException { public KeyStoreException(string m) : base(m) { } }
    public class NoSuchAlgorithmException : GeneralSecurityException { public NoSuchAlgorithmException(string m) : base(m) { } }
    public class InvalidKeyException : GeneralSecurityException { public InvalidKeyException(string m) : base(m) { } }
    public class InvalidAlgorithmParameterException : GeneralSecurityException { public InvalidAlgorithmParameterException(string m) : base(m) { } }
    public class UnrecoverableKeyException : GeneralSecurityException { public UnrecoverableKeyException(string m) : base(m) { } }

    /// <summary>The "AndroidKeyStore": keys by alias, for the life of the process.</summary>
    public class KeyStore : Java.Lang.Object
    {
        internal static readonly Dictionary<string, IKey> Keys = new Dictionary<string, IKey>();
        bool _loaded;

        public static KeyStore GetInstance(string type)
            => type == "AndroidKeyStore" ? new KeyStore() : throw new KeyStoreException(type + " not found");

        public void Load(object param) => _loaded = true;

        public IKey GetKey(string alias, char[] password)
        {
            if (!_loaded) throw new KeyStoreException("KeyStore not initialized");
            lock (Keys) return Keys.TryGetValue(alias, out var k) ? k : null;
        }
    }
}

namespace Java.Security.Cert
{
    public class CertificateException : Java.Security.GeneralSecurityException { public CertificateException(string m) : base(m) { } }
}

namespace Javax.Crypto
{
    public interface ISecretKey : Java.Security.IKey { }

    public class NoSuchPaddingException : Java.Security.GeneralSecurityException { public NoSuchPaddingException(string m) : base(m) { } }

    public enum CipherMode { EncryptMode = 1, DecryptMode = 2 }

    sealed class SecretKey : Java.Lang.Object, ISecretKey
    {
        public SecretKey(byte[] bytes, Android.Security.Keystore.KeyGenParameterSpec spec) { Bytes = bytes; Spec = spec; }
        public byte[] Bytes { get; }
        public Android.Security.Keystore.KeyGenParameterSpec Spec { get; }
        public string Algorithm => "AES";
    }

    public class KeyGenerator : Java.Lang.Object
    {
        Android.Security.Keystore.KeyGenParameterSpec _spec;

        /// <summary>
        /// The provider is ignored: every AES key goes into the in-memory key store, whatever
        /// provider is named.
        /// </summary>
        public static KeyGenerator GetInstance(string algorithm, string provider)
        {
            if (algorithm != Android.Security.Keystore.KeyProperties.KeyAlgorithmAes) throw new Java.Security.NoSuchAlgorithmException(algorithm);
            return new KeyGenerator();
        }

        public void Init(Android.Security.Keystore.KeyGenParameterSpec spec) => _spec = spec;

        /// <summary>Makes a 256-bit AES key and stores it in the key store under the spec's alias.</summary>
        public ISecretKey GenerateKey()
        {
            // Always 256 bits, and the spec's purposes, block modes and paddings are not enforced;
            // Android checks each use of the key against them.
            var key = new SecretKey(RandomNumberGenerator.GetBytes(32), _spec);
            if (_spec != null) lock (Java.Security.KeyStore.Keys) Java.Security.KeyStore.Keys[_spec.KeystoreAlias] = key;
            return key;
        }
    }

    /// <summary>AES/CBC/PKCS7Padding over .NET's Aes.</summary>
    public class Cipher : Java.Lang.Object
    {
        Aes _aes;
        CipherMode _mode;

        public static Cipher GetInstance(string transformation)
        {
            // The block mode (second part) is not checked, so any mode given still runs CBC.
            var parts = transformation.Split('/');
            if (parts[0] != "AES") throw new Java.Security.NoSuchAlgorithmException(transformation);
            if (parts.Length > 2 && parts[2] != "PKCS7Padding") throw new NoSuchPaddingException(parts[2]);
            return new Cipher();
        }

        public void Init(CipherMode mode, Java.Security.IKey key)
        {
            // Android refuses this with KeyPermanentlyInvalidatedException once fingerprints are
            // newly enrolled for a key that needs user authentication; this stub never throws it.
            if (!(key is SecretKey secret)) throw new Java.Security.InvalidKeyException("No key");
            _mode = mode;
            _aes = Aes.Create();
            _aes.Key = secret.Bytes;
            if (mode == CipherMode.EncryptMode) _aes.GenerateIV();
        }

        public byte[] GetIV() => _aes?.IV;

        /// <summary>
        /// Runs whether or not the user has authenticated, even for a key built with
        /// SetUserAuthenticationRequired(true); Android fails such a cipher until a fingerprint
        /// unlocks it.
        /// </summary>
        public byte[] DoFinal(byte[] input)
            => _mode == CipherMode.EncryptMode ? _aes.EncryptCbc(input, _aes.IV) : _aes.DecryptCbc(input, _aes.IV);
    }
}

namespace Android.Security.Keystore
{
    [Flags]
    public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4, Verify = 8 }

    public static class KeyProperties
    {
        public const string KeyAlgorithmAes = "AES";
        public const string BlockModeCbc = "CBC";
        public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
    }

    public class KeyPermanentlyInvalidatedException : Java.Security.InvalidKeyException
    {
        public KeyPermanentlyInvalidatedException(string m) : base(m) { }
    }

    public sealed class KeyGenParameterSpec : Java.Lang.Object
    {
        internal KeyGenParameterSpec(string alias, KeyStorePurpose purposes, bool userAuth) { KeystoreAlias = alias; Purposes = purposes; IsUserAuthenticationRequired = userAuth; }
        public string KeystoreAlias { get; }
        public KeyStorePurpose Purposes { get; }
        public bool IsUserAuthenticationRequired { get; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly string _alias;
            readonly KeyStorePurpose _purposes;
            bool _userAuth;
            public Builder(string keystoreAlias, KeyStorePurpose purposes) { _alias = keystoreAlias; _purposes = purposes; }
            public Builder SetBlockModes(params string[] blockModes) => this;
            public Builder SetEncryptionPaddings(params string[] paddings) => this;
            public Builder SetUserAuthenticationRequired(bool required) { _userAuth = required; return this; }
            public KeyGenParameterSpec Build() => new KeyGenParameterSpec(_alias, _purposes, _userAuth);
        }
    }
}

namespace Android.Hardware.Fingerprints
{
    public enum FingerprintAuthenticationFlags { None = 0 }

    public enum FingerprintState { ErrorHwUnavailable = 1, ErrorUnableToProcess = 2, ErrorTimeout = 3, ErrorNoSpace = 4, ErrorLockout = 7 }

    /// <summary>The fingerprint sensor: present and enrolled as the host says; Touch answers the pending authentication.</summary>
    public class FingerprintManager : Java.Lang.Object
    {
        internal static readonly FingerprintManager Instance = new FingerprintManager();
        (CryptoObject crypto, AuthenticationCallback callback, CancellationSignal cancel) _pending;

        public static bool HardwareDetected { get; set; }
        public static bool Enrolled { get; set; }
        public bool IsHardwareDetected => HardwareDetected;
        public bool HasEnrolledFingerprints => HardwareDetected && Enrolled;
        public static bool IsListening => Instance._pending.callback != null && Instance._pending.cancel?.IsCanceled != true;

        /// <summary>
        /// flags and handler are ignored; the callbacks run on the thread that calls Touch, not
        /// through the given handler.
        /// </summary>
        public void Authenticate(CryptoObject crypto, CancellationSignal cancel, FingerprintAuthenticationFlags flags, AuthenticationCallback callback, Handler handler)
        {
            if (!HasEnrolledFingerprints) { callback.OnAuthenticationError(FingerprintState.ErrorHwUnavailable, new Java.Lang.String("Fingerprint hardware not available")); return; }
            _pending = (crypto, callback, cancel);
        }

        /// <summary>The user touches the sensor with an enrolled (<paramref name="match"/>) or another finger.</summary>
        public static void Touch(bool match)
        {
            var (crypto, callback, cancel) = Instance._pending;
            if (callback == null || cancel?.IsCanceled == true) return;
            // Failures never lead to lockout here; Android reports ErrorLockout after five failed
            // tries.
            if (!match) { callback.OnAuthenticationFailed(); return; }
            Instance._pending = default;
            callback.OnAuthenticationSucceeded(new AuthenticationResult(crypto));
        }

        public class CryptoObject : Java.Lang.Object
        {
            public CryptoObject(Javax.Crypto.Cipher cipher) { Cipher = cipher; }
            public Javax.Crypto.Cipher Cipher { get; }
        }

        public class AuthenticationResult : Java.Lang.Object
        {
            internal AuthenticationResult(CryptoObject crypto) { CryptoObject = crypto; }
            public CryptoObject CryptoObject { get; }
        }

        public abstract class AuthenticationCallback : Java.Lang.Object
        {
            public virtual void OnAuthenticationError(FingerprintState errorCode, Java.Lang.ICharSequence errString) { }
            public virtual void OnAuthenticationFailed() { }
            public virtual void OnAuthenticationSucceeded(AuthenticationResult result) { }
        }
    }
}

namespace Android.Support.V4.Hardware.Fingerprint
{
    public class FingerprintManagerCompat : Java.Lang.Object
    {
        public static FingerprintManagerCompat From(Context context) => new FingerprintManagerCompat();
        public bool IsHardwareDetected => Android.Hardware.Fingerprints.FingerprintManager.Instance.IsHardwareDetected;
        public bool HasEnrolledFingerprints => Android.Hardware.Fingerprints.FingerprintManager.Instance.HasEnrolledFingerprints;
    }
}

namespace Android.App
{
    /// <summary>The stand-in phone has a secure lock screen when it has a fingerprint enrolled.</summary>
    public class KeyguardManager : Java.Lang.Object
    {
        internal static readonly KeyguardManager Instance = new KeyguardManager();
        public bool IsKeyguardSecure => Android.Hardware.Fingerprints.FingerprintManager.Enrolled;
    }
}
