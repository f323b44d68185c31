using System;

namespace SystemCenter.Client
{
    /// <summary>
    /// Fetches a text document over HTTP; null when there is no answer.
    /// </summary>
    internal interface IHttpClient
    {
        string Get(Uri uri);
    }
}
