/*
 * Shares a drawing image from a file to one of four services chosen by a ShareOptions value, and
 * reports the outcome through a Task. Share decodes the file into a Bitmap, hands it to
 * MobileShare with this object as the callback, and returns a pending task. The task is completed
 * later by OnShareCallback or OnActivityResult, whichever arrives first. The pending task source
 * and the bitmap live in fields, so only one share is tracked at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Ixrerex.Share;
using DrawAStickman.Core;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Droid
{
    public class ChinaSharingService : Java.Lang.Object, IShareCallback
    {
        StickmanGame _game;
        /// <summary>
        /// Pending result of the current share; each Share call replaces it, so an earlier caller's
        /// task is no longer completed here.
        /// </summary>
        TaskCompletionSource<bool> _source;
        /// <summary>
        /// Kept after Share returns so OnShareCallback can recycle it once the share ends.
        /// </summary>
        Bitmap _bitmap;

        public ChinaSharingService(StickmanGame game)
        {
            _game = game;
        }

        /// <summary>
        /// Returns a share.png path in the app's cache folder and creates the folder if needed.
        /// With mounted external storage the folder is built under Android/data plus the package
        /// name; otherwise the internal CacheDir is used.
        /// </summary>
        private string GetPath()
        {
            var sb = new StringBuilder();
            if (Android.OS.Environment.ExternalStorageState.Equals(Android.OS.Environment.MediaMounted))
            {
                sb.Append(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath);
                sb.Append("/Android/data");
                var Context = Microsoft.Xna.Framework.Game.Activity as Android.Content.Context;
                if (!string.IsNullOrEmpty(Context.ApplicationContext.PackageName))
                {
                    sb.Append("/");
                    sb.Append(Context.ApplicationContext.PackageName);
                }
                sb.Append("/cache/");
            }
            else
            {
                var Context = Microsoft.Xna.Framework.Game.Activity as Android.Content.Context;
                sb.Append(Context.ApplicationContext.CacheDir.AbsolutePath);
            }
            string path = sb.ToString();
            // CreateDirectory builds any missing parent folders too.
            if (!Directory.Exists(path))
            {

                Directory.CreateDirectory(path);
            }
            sb.Append("/share.png");

            return sb.ToString();


        }

        /// <summary>
        /// The url is opened as a local file path. The returned task is true on success and
        /// cancelled on any failure or cancel result.
        /// </summary>
        public Task Share(string url, string text, ShareOptions shareOption)
        {
            _source = new TaskCompletionSource<bool>();

            using (var file_bytes = new FileStream(url, FileMode.Open))
            {
                // InScaled false keeps the image's pixel size instead of scaling it for screen
                // density.
                var options = new BitmapFactory.Options
                {
                    InScaled = false,
                    InDither = false,
                    InJustDecodeBounds = false,
                    InPurgeable = true,
                    InInputShareable = true
                };
                // The bitmap is decoded before the using block disposes the stream.
                _bitmap = BitmapFactory.DecodeStream(file_bytes, null, options);
                // Only these four options call MobileShare. The final integer differs per target
                // and is passed through unchanged.
                switch (shareOption)
                {
                    case ShareOptions.Wechat:
                        MobileShare.Share(Game.Activity as Context, "#我的故事我画了算#各位亲，这是我涂鸦完成的专属火柴人形象哦，求点赞求分享，求神力助我赢得ipadmini，智能手机，移动硬盘等各种奖品！亲们如果也想要大奖请@画个火柴人_Stickman，并猛戳这里:", "画个火柴人", _bitmap, this, 1);
                        break;
                    case ShareOptions.WeiXinFriends:
                        MobileShare.Share(Game.Activity as Context, "涂鸦很神有木有？故事很火有木有？火柴人的世界很精彩有木有？即刻点赞并下载《画个火柴人》，分享神作、说说故事、聊聊心情，赶紧参与，各种奖品等你拿！@画个火柴人_Stickman即刻下载:", "画个火柴人", _bitmap, this, 1);
                        break;
                    case ShareOptions.Weibo:
                        MobileShare.Share(Game.Activity as Context, "画个火柴人，新浪微博测试", "测试标题", _bitmap, this, 2); break;
                    case ShareOptions.QQFriends:
                        MobileShare.Share(Game.Activity as Context, "画个火柴人，新浪微博测试", "测试标题", _bitmap, this, 4); break;
                }
            }

            return _source.Task;
        }

        /// <summary>
        /// Any result other than Ok cancels the task, because default shares the Canceled branch.
        /// TrySet calls make repeat results harmless.
        /// </summary>
        public void OnActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            if (_source != null)
                switch (resultCode)
                {
                    case Result.Ok: _source.TrySetResult(true); break;
                    default:
                    case Result.Canceled: _source.TrySetCanceled(); break;

                }
        }

        /// <summary>
        /// Code 0 means success. Any other code cancels the task and logs the message.
        /// </summary>
        public void OnShareCallback(int code, string errorMsg)
        {
            if (_source == null)
            {
                return;
            }
            // This reads the game's current option, not the argument given to Share. For the two
            // chat targets an "OnResume" message leaves the task pending, awaiting a later
            // callback.
            if (_game.ScreenShotShareOptions == ShareOptions.Wechat || _game.ScreenShotShareOptions == ShareOptions.WeiXinFriends)
            {
                if (errorMsg == "OnResume")
                {
                    return;
                }
            }

            if (code == 0)
            {
                _source.TrySetResult(true);
            }
            else
            {
                _source.TrySetCanceled();
                System.Console.WriteLine("Error Sharing: " + errorMsg);
            }
            // The bitmap is freed only after a final result, not on an ignored "OnResume"
            // callback.
            if (_bitmap != null)
            {
                _bitmap.Recycle();
                _bitmap = null;
            }

        }
    }
}
