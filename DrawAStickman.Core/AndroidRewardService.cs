/*
 * Redeems a promo code for the player. UseCodeUI asks for the code through a PromoDialog, and
 * UseCode pairs it with the phone's device ID in a UseActiveRequest. MakeRequest turns the request
 * into JSON, DES-encrypts it, hex-encodes it and sends it as a query-string GET, then decrypts and
 * deserializes the hex reply into a Response. Any reply code other than "00" is raised as an
 * exception. The constructor builds the encryptor and decryptor once, and every later call reuses
 * them.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Telephony;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using DrawAStickman.Services;

namespace DrawAStickman.Core
{
    public class AndroidRewardService : RewardService
    {
        #region Fields
        /// <summary>
        /// Request.Url is appended straight after this base, so the base has to end with a slash.
        /// </summary>
        private const string BaseUrl = "http://payment.example/PayMobilePbs/servlet/activeCode/";
        private readonly ICryptoTransform _encrypt;
        private readonly ICryptoTransform _decrypt;

        private static readonly byte[] Key = Encoding.UTF8.GetBytes("CHANGEME");
        private static readonly byte[] IV = { 1, 2, 3, 4, 5, 6, 7, 8 };
        /// <summary>
        /// Null properties are left out of the JSON, so a request whose Code is null sends no
        /// "activecode" key at all.
        /// </summary>
        private static readonly JsonSerializerSettings _settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
        #endregion

        public AndroidRewardService()
        {
            // Both transforms come from this one DES configuration and are kept for the life of
            // the service, so Encrypt and Decrypt share them on every request.
            DES des = DES.Create();
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            _encrypt = des.CreateEncryptor(Key, IV);
            _decrypt = des.CreateDecryptor(Key, IV);
        }

        #region Public Methods
        public override async Task UseCodeUI()
        {
            // If the dialog is cancelled or closed, awaiting its task throws
            // TaskCanceledException, so UseCode never runs.
            string code = await new PromoDialog(Game.Activity).ShowAsync();

            await UseCode(code);
        }

        public override async Task UseCode(string code)
        {
            var telephonyManager = Game.Activity.GetSystemService(Android.Content.Context.TelephonyService) as TelephonyManager;
            string deviceId = telephonyManager.DeviceId;
            var request = new UseActiveRequest { IMEI = deviceId, Code = code };
            var response = await MakeRequest(request);

            // On success the caller gets nothing back; any other server code surfaces only as this
            // exception's message.
            if (response.Code != "00")
            {
                throw new Exception("Failed with code: " + response.Code);
            }
        }
        #endregion

        #region Private Methods

        internal async Task<Response> MakeRequest(Request request)
        {
            var httpClient = new HttpClient();
            // Newtonsoft honours the DataMember names, so a UseActiveRequest becomes JSON with the
            // keys "imei", "activecode" and "codetype", and the ignored Url is left out.
            string json = JsonConvert.SerializeObject(request, _settings);
            string message = Encrypt(json);

            // The hex ciphertext holds only 0-9 and A-F, so it can go into the query string
            // without escaping. The reply body is decoded as hex as well.
            string result = await httpClient.GetStringAsync(BaseUrl + request.Url + "?message=" + message);
            string output = Decrypt(result);

            var response = JsonConvert.DeserializeObject<Response>(output, _settings);

            return response;
        }

        internal string Encrypt(string text)
        {
            byte[] textBytes = Encoding.UTF8.GetBytes(text);
            // PKCS7 pads the data up to the 8-byte DES block, so 20 bytes of JSON give 24 bytes of
            // ciphertext, which is 48 hex characters.
            byte[] result = _encrypt.TransformFinalBlock(textBytes, 0, textBytes.Length);

            return ByteArrayToHex(result);
        }

        internal string Decrypt(string text)
        {
            byte[] textBytes = HexToByteArray(text);
            byte[] result = _decrypt.TransformFinalBlock(textBytes, 0, textBytes.Length);

            return Encoding.UTF8.GetString(result);
        }

        private static string ByteArrayToHex(byte[] result)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < result.Length; i++)
            {
                // "X2" writes each byte as two upper-case hex digits; for example, 10 becomes
                // "0A".
                sb.Append(result[i].ToString("X2"));
            }

            return sb.ToString();
        }

        private static byte[] HexToByteArray(string hex)
        {
            // Parses the two characters that start at each even index, so "0AFF" becomes {10,
            // 255}. An odd-length string makes the last Substring run past the end and throw.
            byte[] result = Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();

            return result;
        }
        #endregion
    }
}
