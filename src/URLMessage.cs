/*
 * Parses a URL query string once, then serves named lookups with caller-supplied defaults.
 */
using System.Collections.Specialized;
using System.Web;

public class URLMessage
{
    private NameValueCollection values;

    public URLMessage(string message)
    {
        values = HttpUtility.ParseQueryString(message);
    }

    public string GetParam(string name, string defaultValue)
    {
        // A missing key yields the default; repeated keys come back comma-joined.
        return values[name] ?? defaultValue;
    }
}
