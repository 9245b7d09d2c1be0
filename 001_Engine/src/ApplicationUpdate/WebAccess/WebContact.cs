using System;
using System.Net;
using Engine.Configuration;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;

namespace Engine.ApplicationUpdate.WebAccess {
    /// <summary>
    /// Web service which is using web server as a provider/mediator. 
    /// The web server is communicating with the EvteVia.NET website
    /// </summary>
    internal class WebContact : IWebContact {
        // website settings
        private const string CZenUri = @"https://updates.example";
        private const string CZenWebServiceUri = @"https://updates.example/ws.php";
        private const string CZenDownloadUri = @"https://updates.example/download.php";
        private const string CZenDownloadUriWithID = @"https://updates.example/download.php?id={0}&autoupdate=1";

        // webcommunication parameters
        private const string CContentType = @"application/x-www-form-urlencoded";
        private const string CUserAgentFormat = @"EvteVia/v{0} ({1} {2}.{3})";

        // xml data
        private const string CXML_Channels = "channels";
        private const string CXML_Channel = "channel";
        private const string CXML_Downloads = "downloads";
        private const string CXML_Download = "download";
        private const string CXML_IDAttribute = "id";
        private const string CXML_FilenameAttribute = "filename";
        private const string CXML_TitleAttribute = "title";
        private const string CXML_DateAttribute = "date";
        private const string CXML_SizeAttribute = "size";
        private const string CXML_HashAttribute = "hash";
        private const string CXML_VersionAttribute = "version";


        /// <summary>
        /// Puts the update server's base address set in the <see cref="ApplicationUpdateSection"/> in place of <c>CZenUri</c>
        /// </summary>
        /// <param name="uri">One of the website's addresses</param>
        /// <returns>The same address at the configured update server</returns>
        private static string GetServerUri(string uri) {
            // The section is looked up on every call, so a changed UpdateServer applies to the
            // next request.
            ApplicationUpdateSection _updateSection = Services.Get<IConfigService>().FindSection<ApplicationUpdateSection>("ApplicationUpdate");
            if (_updateSection == null || string.IsNullOrEmpty(_updateSection.UpdateServer))
                return uri;
            // Assumes uri starts with CZenUri and swaps that prefix for the configured server. The
            // trailing slash is trimmed so a server ending in "/" does not give "//ws.php".
            return _updateSection.UpdateServer.TrimEnd('/') + uri.Substring(CZenUri.Length);
        }

        /// <summary>
        /// Communicates with EvteVia.NET website through web service
        /// </summary>
        /// <param name="method">Name of the method to call</param>
        /// <returns>Response from web service</returns>
        private string GetDataFromZenServer(string method) {
            // Sends only "method=<name>" with no further fields.
            return this.GetDataFromZenServer(method, null);
        }

        /// <summary>
        /// Communicates with EvteVia.NET website through web service
        /// </summary>
        /// <param name="method">Name of the method to call</param>
        /// <param name="parameters">Parameters for the given method</param>
        /// <returns>Response from web service</returns>
        private string GetDataFromZenServer(string method, NameValueCollection parameters) {
            // check the parameters
            if (string.IsNullOrEmpty(method))
                return "ERROR: Empty method name.";

            // get the identity being used
            ZenIdentity _identity = Services.Get<ZenIdentity>();

            // Any failure is returned as the exception's message text instead of being thrown.
            // Callers then pass that text to LoadXml, which throws if it is not XML.
            try {
                // create the webrequest
                HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(GetServerUri(CZenWebServiceUri));
                _request.AllowAutoRedirect = true;
                // Version.ToString(2) keeps major.minor. For example, version 2.1 on OS
                // "Windows_NT" 6.1 gives "EvteVia/v2.1 (Windows NT 6.1)".
                _request.UserAgent = string.Format(CUserAgentFormat, _identity.Version.ToString(2), Environment.GetEnvironmentVariable("OS").Replace('_', ' '), Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor);
                _request.ContentType = CContentType;
                _request.Method = "POST";

                // generate requested data to send
                string _data = "method=" + method;
                // The body is "method=<name>" plus "&key=value" per key in AllKeys order, e.g.
                // "method=GetDownloadChannels&tagfilter=evtevia".
                if (parameters != null) {
                    foreach (string _parameter in parameters.AllKeys)
                        _data += "&" + _parameter + "=" + parameters[_parameter];
                }

                // get bytes
                byte[] _bytes = System.Text.Encoding.UTF8.GetBytes(_data);

                // set the request's stream length
                _request.ContentLength = _bytes.Length;

                // add data and send
                using (Stream _stream = _request.GetRequestStream()) {
                    // send the data
                    _stream.Write(_bytes, 0, _bytes.Length);
                }

                // get returned data
                string _received = string.Empty;
                // The body must be fully written and its stream closed before GetResponse.
                // ContentLength has to be set before GetRequestStream is opened.
                using (HttpWebResponse _response = (HttpWebResponse)_request.GetResponse()) {
                    using (Stream _responseStream = _response.GetResponseStream()) {
                        // StreamReader defaults to UTF-8 unless a byte order mark says otherwise.
                        using (StreamReader _reader = new StreamReader(_responseStream)) {
                            _received = _reader.ReadToEnd();
                        }
                    }
                }

                return _received;
            } catch (Exception exc) {
                return exc.Message;
            }
        }

        /// <summary>
        /// Downloads upgrade from Update server
        /// </summary>
        /// <param name="updateItem">Update item whose download is written into its stream</param>
        ///<exception cref="ArgumentNullException" />
        ///<exception cref="InvalidOperationException" />
        ///<exception cref="NotSupportedException" /> 
        ///<exception cref="System.Threading.ThreadAbortException" />
        public void DownloadUpgradeFromZenServer(UpdateItemInfo updateItem) {
            // All three checks run before any network access, so an invalid item never starts a
            // request.
            if (updateItem == null)
                throw new ArgumentNullException("updateItem", "updateItem must not be null");

            // check the updateid
            if (string.IsNullOrEmpty(updateItem.DownloadItem.ID))
                throw new ArgumentNullException("updateItem.DownloadItem.ID", "updateItem.DownloadItem.ID must not be empty nor null.");

            // check the buffer
            if (updateItem.DownloadedItem == null)
                throw new ArgumentNullException("updateItem.DownloadedItem", "updateItem.DownloadedItem must be a valid stream");

            // get the identity being used
            ZenIdentity _identity = Services.Get<ZenIdentity>();

            // create the webrequest
            Stream _buffer = updateItem.DownloadedItem;
            try {
                // The id goes into the query unescaped. For id 42 the path is
                // download.php?id=42&autoupdate=1 on the configured server.
                HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(GetServerUri(string.Format(CZenDownloadUriWithID, updateItem.DownloadItem.ID)));
                _request.AllowAutoRedirect = true;
                _request.UserAgent = string.Format(CUserAgentFormat, _identity.Version.ToString(2), Environment.GetEnvironmentVariable("OS").Replace('_', ' '), Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor);
                _request.ContentType = CContentType;
                _request.Method = "GET";

                using (HttpWebResponse _response = (HttpWebResponse)_request.GetResponse()) {
                    using (Stream _stream = _response.GetResponseStream()) {
                        byte[] _bay = new byte[4096];
                        // Starting at 1 makes the loop run at least once. It ends when Read
                        // returns 0, which marks the end of the response.
                        int _forReceiving = 1;
                        updateItem.DownloadedBytes = 0;

                        while (_forReceiving > 0) {
                            // read from response stream
                            _forReceiving = _stream.Read(_bay, 0, 4096);

                            // write to buffer
                            if (_forReceiving > 0)
                                _buffer.Write(_bay, 0, _forReceiving);

                            // DownloadedBytes is reset to 0 above and grows per chunk, so it can
                            // be read as progress during the download. Adding the final 0 leaves
                            // it unchanged.
                            updateItem.DownloadedBytes += _forReceiving;
                        }
                    }
                }
            } catch (Exception exc) {
                // pass the exception
                throw exc;
            }
        }

        /// <summary>
        /// Gets all download channels from the Update server
        /// </summary>
        /// <returns>Download channels</returns>
        ///<exception cref="InvalidOperationException" />
        ///<exception cref="NotSupportedException" /> 
        ///<exception cref="System.Threading.ThreadAbortException" />
        public DownloadChannel[] GetDownloadChannels() {
            // create the list
            List<DownloadChannel> _channels = new List<DownloadChannel>();

            // create required variables
            NameValueCollection _valueCollection = new NameValueCollection();
            // Only channels tagged "evtevia" are requested.
            _valueCollection["tagfilter"] = ContactTags.CEvteViaTag;

            // get data
            string _received = this.GetDataFromZenServer("GetDownloadChannels", _valueCollection);

            // create the xml document
            XmlDocument _xmlDocument = new XmlDocument();
            // With no resolver, DTDs or external entities named in the response are not fetched.
            _xmlDocument.XmlResolver = null;
            // LoadXml throws XmlException on non-XML text, including the error messages
            // GetDataFromZenServer returns. It is not caught here.
            _xmlDocument.LoadXml(_received);

            // get all channels in document
            XmlNodeList _xmlChannels = _xmlDocument.SelectNodes(string.Format("{0}/{1}", CXML_Channels, CXML_Channel));
            // The path is relative to the document, so it matches "channel" children of a root
            // element "channels". Entries without an id or title are skipped, and values are
            // trimmed.
            foreach (XmlNode _xmlChannelNode in _xmlChannels) {
                // only elements
                if (!(_xmlChannelNode is XmlElement))
                    continue;

                // validate the node
                if (_xmlChannelNode.Name != CXML_Channel)
                    continue;

                // obtain the channel id
                XmlAttribute _xmlAttribute = _xmlChannelNode.Attributes[CXML_IDAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                string _id = _xmlAttribute.Value.Trim();

                // obtain the channel title
                _xmlAttribute = _xmlChannelNode.Attributes[CXML_TitleAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                string _title = _xmlAttribute.Value.Trim();

                // add channel for this node
                _channels.Add(new DownloadChannel(_id, _title));
            }

            // get array
            return _channels.ToArray();
        }

        /// <summary>
        /// Gets all download items for current platform (including OS type) and identity tags
        /// </summary>
        /// <returns>Download items</returns>
        public DownloadItem GetDownloadItemForCurrentVersion() {
            ZenIdentity _identity = Services.Get<ZenIdentity>();
            IConfigService _service = Services.Get<IConfigService>();
            ApplicationUpdateSection _updateSection = _service.FindSection<ApplicationUpdateSection>("ApplicationUpdate");

            // ChannelID and Tags are passed as is. If either is empty, that filter is left out of
            // the request.
            DownloadItem[] _items = this.GetDownloadItems(_updateSection.ChannelID, _identity.Tags);
            if (_items == null || _items.Length < 1)
                return null;

            // The server's order decides which item is chosen. The result is null when nothing
            // matches.
            return _items[0];
        }

        /// <summary>
        /// Gets all download items inside the channel according given tags
        /// </summary>
        /// <param name="channel">Id of the channel</param>
        /// <param name="tags">Tags for the items</param>
        /// <returns>Download items</returns>
        ///<exception cref="InvalidOperationException" />
        ///<exception cref="NotSupportedException" /> 
        ///<exception cref="System.Threading.ThreadAbortException" />
        public DownloadItem[] GetDownloadItems(string channel, string tags) {
            // create required variables and collections
            NameValueCollection _valueCollection = new NameValueCollection();
            // An empty channel or tag string omits the field entirely instead of sending an empty
            // filter.
            if (!string.IsNullOrEmpty(channel))
                _valueCollection["channelid"] = channel;
            if (!string.IsNullOrEmpty(tags))
                _valueCollection["tagfilter"] = tags;

            // get data
            string _received = this.GetDataFromZenServer("GetDownloadChannelInfo", _valueCollection);

            // create the xml document
            XmlDocument _xmlDocument = new XmlDocument();
            _xmlDocument.XmlResolver = null;
            _xmlDocument.LoadXml(_received);

            // get all downloads in document
            List<DownloadItem> _downloadItems = new List<DownloadItem>();
            XmlNodeList _xmlDownloads = _xmlDocument.SelectNodes(string.Format("{0}/{1}", CXML_Downloads, CXML_Download));

            // iterate downloads
            foreach (XmlNode _xmlDownloadNode in _xmlDownloads) {
                // only elements
                if (!(_xmlDownloadNode is XmlElement))
                    continue;

                // validate the node
                if (_xmlDownloadNode.Name != CXML_Download)
                    continue;

                // obtain the id
                XmlAttribute _xmlAttribute = _xmlDownloadNode.Attributes[CXML_IDAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                string _id = _xmlAttribute.Value.Trim();

                // obtain the file name
                _xmlAttribute = _xmlDownloadNode.Attributes[CXML_FilenameAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                string _filename = _xmlAttribute.Value.Trim();

                // obtain the title
                _xmlAttribute = _xmlDownloadNode.Attributes[CXML_TitleAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                string _title = _xmlAttribute.Value.Trim();

                // obtain the release date
                _xmlAttribute = _xmlDownloadNode.Attributes[CXML_DateAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                long _release;
                // The date must be an integer, which ConvertUTCDateToDateTime turns into a
                // DateTime. Entries with a non-numeric date are skipped.
                if (!long.TryParse(_xmlAttribute.Value, out _release))
                    continue;
                DateTime _releaseDate = Helper.ConvertUTCDateToDateTime(_release);

                // obtain the file size
                _xmlAttribute = _xmlDownloadNode.Attributes[CXML_SizeAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                long _filesize;
                if (!long.TryParse(_xmlAttribute.Value, out _filesize))
                    continue;

                // obtain the file hash
                _xmlAttribute = _xmlDownloadNode.Attributes[CXML_HashAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                string _filehash = _xmlAttribute.Value.Trim();

                // obtain the version
                _xmlAttribute = _xmlDownloadNode.Attributes[CXML_VersionAttribute];
                if (_xmlAttribute == null || _xmlAttribute.Value == null)
                    continue;
                System.Version _version;
                // Version.TryParse needs two to four parts. "2.1" parses, but "2" fails and the
                // entry is skipped.
                if (!Version.TryParse(_xmlAttribute.Value, out _version))
                    continue;

                // add to the collection
                _downloadItems.Add(new DownloadItem(_id, channel, _filename, _title, _version, _releaseDate, _filesize, _filehash));
            }

            // Returns an empty array, never null, when no entry is complete.
            return _downloadItems.ToArray();
        }
    }
}
