// Stand-in for the native rate dialog: no window behind it. Start opens it for the host to read;
// the host answers through OnComplete.
using System;

public class MobileNativeRateUs
{
    public static MobileNativeRateUs open { get; internal set; }

    public readonly string title;
    public readonly string message;
    public string appUrl { get; private set; }
    public Action<MNDialogResult> OnComplete;

    public MobileNativeRateUs(string title, string message)
    {
        this.title = title;
        this.message = message;
    }

    public void SetAndroidAppUrl(string url)
    {
        appUrl = url;
    }

    public void Start()
    {
        open = this;
    }
}
