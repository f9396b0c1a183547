// Stand-in for Internet Explorer's HTML document interface (mshtml), which these machines lack.
// No member of it is called: it only types the document that AxSHDocVw.AxWebBrowser gives.
namespace mshtml
{
	public interface IHTMLDocument2
	{
	}
}
