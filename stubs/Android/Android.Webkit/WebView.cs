// Stand-in for Android.Webkit: WebView records the URL it is asked to load (no page is fetched),
// WebSettings, WebViewClient and ClientError.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        internal string Url { get; private set; }

        internal WebViewClient Cliente { get; private set; }

        /// <summary>
        /// No page is loaded, so the client's OnPageStarted, OnPageFinished and OnReceivedError are
        /// never called, unlike Android's WebView.
        /// </summary>
        public void LoadUrl(string url) { Url = url; }

        public void SetWebViewClient(WebViewClient client) { Cliente = client; }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public enum ClientError
    {
        Unknown = -1,
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }

        public virtual void OnPageFinished(WebView view, string url) { }

        public virtual void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }
    }
}
