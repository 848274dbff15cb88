/*
 * Callback delegates: one gets a sender, the other a view and its position.
 */
using Android.Views;

namespace AppRec.Libs.Extensions
{
    public delegate void CallbackObject(object sender);

    public delegate void CallbackViewObject(View view, int position);
}
