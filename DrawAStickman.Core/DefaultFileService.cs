/*
 * Keeps save files in a folder under the app's internal files directory, encrypting everything
 * written and decrypting everything read with DES, using a fixed key and an IV derived from the
 * device serial. Read and Write pass a CryptoStream to the caller's callback instead of returning
 * data, so the callback must finish all I/O before returning. Exceptions from the file operations
 * and OpenURL are logged and published as "error" GlobalMessages named after the exception
 * message, not rethrown. OpenURL starts an Android view intent for the given address.
 */
using System;
using System.IO;
using Android.Content;
using Android.App;
using Android.OS;
using Android.Net;
using Microsoft.Xna.Framework;
using System.Security.Cryptography;

using DrawAStickman.Core.Json;
using System.Text;

namespace DrawAStickman.Core
{
    public class DefaultFileService : IFileService
    {
		private IMessengerHub _messenger;
        private DES _crypto;
        private string _saveDirectory;

        public DefaultFileService() : this(null)
        {

        }

		public DefaultFileService(Game game)
		{
            StringBuilder androidCachePath = new StringBuilder();
            if (Android.OS.Environment.ExternalStorageState.Equals(Android.OS.Environment.MediaMounted))
            {
                androidCachePath.Append(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath);
                androidCachePath.Append("/Android/data");
                if (!String.IsNullOrEmpty(Microsoft.Xna.Framework.Game.Activity.ApplicationContext.PackageName))
                {
                    androidCachePath.Append("/");
                    androidCachePath.Append(Microsoft.Xna.Framework.Game.Activity.ApplicationContext.PackageName);
                }
                androidCachePath.Append("/cache/");
            }
            else
            {
                androidCachePath.Append(Microsoft.Xna.Framework.Game.Activity.ApplicationContext.CacheDir.AbsolutePath);
            }
            // Save files live in a fixed two-level subfolder of the internal files directory,
            // created here when missing.
            _saveDirectory = Microsoft.Xna.Framework.Game.Activity.ApplicationContext.FilesDir.AbsolutePath;

            _saveDirectory = Path.Combine(_saveDirectory, "StickmanEpic", "SavedGames");

            if (!Directory.Exists(_saveDirectory))
                Directory.CreateDirectory(_saveDirectory);

			_messenger = game != null ? game.Services.GetService<IMessengerHub>() : null;

            _crypto = DES.Create();
            _crypto.Key = Encoding.ASCII.GetBytes("KEY_HERE");
            // DES works on 64-bit blocks, so the IV must be BlockSize / 8 = 8 bytes: the serial is
            // padded with spaces when shorter and cut when longer. E.g. a 12-character serial
            // keeps its first 8 characters, a 5-character one gains 3 spaces.
            var iv = Build.Serial ?? String.Empty;
            var ivLen = _crypto.BlockSize / 8;
            if (iv.Length < ivLen)
                iv = iv.PadRight(ivLen);
            else
                iv = iv.Substring(0, ivLen);
            _crypto.IV = Encoding.ASCII.GetBytes(iv);
		}
        
		/// <summary>
		/// Paths are relative to the save directory; a missing file is ignored without logging.
		/// </summary>
		public void Delete(string path)
		{
            path = Path.Combine(_saveDirectory, path);
			if (File.Exists(path))
            {
				try
				{
					File.Delete(path);
				}
				catch (Exception ex)
				{
					Logger.Log("Error deleting {0}: {1}", path, ex.Message);
					_messenger.Publish<GlobalMessage>("error", new GlobalMessage(this, new GlobalEvent(){ Name = ex.Message }));
				}
            }
		}

        public void Read(string path, System.Action<Stream> callback)
        {
            // A missing file only gets a log line, and the callback is not called.
            string filePath = Path.Combine(_saveDirectory, path);
            if (File.Exists(filePath))
            {
                try
                {
                    using (FileStream s = File.OpenRead(filePath))
                    {
                        // All three streams are disposed as soon as the callback returns, so the
                        // callback must not keep the stream.
                        using (ICryptoTransform c = _crypto.CreateDecryptor())
                        {
                            using (CryptoStream cs = new CryptoStream(s, c, CryptoStreamMode.Read))
                            {
                                callback(cs);
                            }
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    Logger.Log("Error reading {0}: {1}", filePath, ex.Message);
                    _messenger.Publish<GlobalMessage>("error", new GlobalMessage(this, new GlobalEvent(){ Name = ex.Message }));
                }
            }
            else
            {
                Logger.Log("Failed to load {0} does not exist!", path);
            }
        }
		
		public void Write(string path, Action<Stream> callback)
		{
            string tempFile = null;
            try 
            {
                // Data is encrypted into a temp file and copied over the target only after the
                // CryptoStream is disposed, which writes the final padded block; if the callback
                // throws, the existing save file is not overwritten.
                tempFile = Path.GetTempFileName();
                path = Path.Combine(_saveDirectory, path);
                using (FileStream s = File.Create(tempFile))
                {
                    using (ICryptoTransform c = _crypto.CreateEncryptor())
                    {
                        using (CryptoStream cs = new CryptoStream(s, c, CryptoStreamMode.Write))
                        {
                            callback(cs);
                        }
                    }
                }
                File.Copy(tempFile, path, true);
			}
            catch (Exception ex)
			{
				Logger.Log("Error writing to {0}: {1}", path, ex.Message);
				_messenger.Publish<GlobalMessage>("error", new GlobalMessage(this, new GlobalEvent(){ Name = ex.Message }));
			}
            finally
            {
                // Temp file removal runs after success and failure alike; its own errors are
                // logged but not published.
                try
                {
                    if (!String.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                        File.Delete(tempFile);
                }
                catch (Exception ex)
                {
                    Logger.Log("Error deleting temp file {0}: {1}", tempFile, ex.Message);
                }
            }
		}

        /// <summary>
        /// Returns true once the intent has started, false when parsing or starting it throws.
        /// </summary>
        public bool OpenURL(string url)
		{
			try
			{
                var uri = Android.Net.Uri.Parse(url);
                var intent = new Intent(Intent.ActionView, uri);
                Microsoft.Xna.Framework.Game.Activity.StartActivity(intent);
                return true;
			}
			catch (Exception ex)
			{
				Logger.Log ("Error opening url:" + ex);
				_messenger.Publish<GlobalMessage>("error", new GlobalMessage(this, new GlobalEvent(){ Name = ex.Message }));
				return false;
			}
		}
    }
}
