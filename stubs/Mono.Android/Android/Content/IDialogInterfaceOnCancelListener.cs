// Stand-in for Android's android.content.DialogInterface.OnCancelListener.
namespace Android.Content
{
    public partial interface IDialogInterfaceOnCancelListener
    {
    }
}
