// Stand-in for Internet Explorer's browser object (SHDocVw), which can't be had here.
// It keeps the address it was sent to and tells when the "page" is done; it opens no page.
namespace SHDocVw
{
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);

    public class WebBrowserClass
    {
        public string LocationURL = "";

        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        // Goes to URL: the address changes and DocumentComplete is raised, as the browser does when a page is done.
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            LocationURL = URL;
            object url = URL;
            if (DocumentComplete != null)
            {
                DocumentComplete(this, ref url);
            }
        }
    }
}
