using System;
using JsonFx.Json;

namespace SystemCenter.Client {
    internal class SystemCenterRequest : ISystemCenterRequest {

        private IHttpClient _httpClient;

        public SystemCenterRequest(IHttpClient httpClient) {
            _httpClient = httpClient;
        }

        public SCAbout GetAbout(string host, int port) {
            var uri = CreateApiUri(host, port);
            if (uri == null)
                return null;
            var jsonAbout = _httpClient.Get(uri);
            if (jsonAbout == null)
                return null;
            var jsonReader = new JsonReader();
            try {
                var about = jsonReader.Read<SCAbout>(jsonAbout);
                // Only an exact match of the product field counts; a reply without that field
                // leaves product null and fails.
                if (about.product == "FENVIVIA Galvonia System Center Service")
                    return about;
                else
                    return null;
            } catch (JsonFx.Serialization.DeserializationException) {
                return null;
            }
        }



        private static Uri CreateApiUri(string host, int port) {
            Uri uri;
            if (!Uri.TryCreate("http://" + host + ":" + port, UriKind.Absolute, out uri))
                return null;
            if (!Uri.TryCreate(uri, "/api", out uri))
                return null;
            return uri;
        }
    }

    internal class SCAbout {
        public string copyright{get;set;}
        public string instalationName { get; set; }
        public string product { get; set; }
        public string version { get; set; }

        /// <summary>
        /// Value equality over all four strings; GetHashCode XORs the same fields, counting null as
        /// 0.
        /// </summary>
        public override bool Equals(object obj) {
            var aboutObj = obj as SCAbout;
            if (aboutObj == null)
                return false;

            return this.copyright == aboutObj.copyright && this.instalationName == aboutObj.instalationName && this.product == aboutObj.product && this.version == aboutObj.version;

        }
        public override int GetHashCode() {
            return (this.copyright != null ? this.copyright.GetHashCode() : 0) ^ (this.instalationName != null ? this.instalationName.GetHashCode() : 0) ^ (this.product != null ? this.product.GetHashCode() : 0) ^ (this.version != null ? this.version.GetHashCode() : 0);

        }
    }

}
