using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;

namespace Tugas_APL.Areas.HelpPage
{
    public static class HelpPageConfigurationExtensions
    {
        private const string SamplesKey = "Tugas_APL.Areas.HelpPage.Samples";

        /// <summary>
        /// Sets the sample shown for every action that supports <paramref name="mediaType"/>.
        /// </summary>
        public static void SetSampleForMediaType(this HttpConfiguration config, object sample, MediaTypeHeaderValue mediaType)
        {
            config.GetSamples()[mediaType] = sample;
        }

        /// <summary>
        /// Gets the samples set through <see cref="SetSampleForMediaType"/>, by media type.
        /// </summary>
        public static IDictionary<MediaTypeHeaderValue, object> GetSamples(this HttpConfiguration config)
        {
            return (IDictionary<MediaTypeHeaderValue, object>)config.Properties.GetOrAdd(SamplesKey, k => new Dictionary<MediaTypeHeaderValue, object>());
        }
    }
}
