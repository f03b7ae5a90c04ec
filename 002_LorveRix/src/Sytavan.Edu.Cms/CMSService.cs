/*
 * Checks a web content service for the newest version of one content item and, when its version
 * string differs from the bundled one, saves the linked file under localPath/toyType. GetCMSAsset
 * fills one CMSAssetResponse step by step and returns it on every path. Success is set only after
 * the check and any download finish. With no key, a failed status, a record without version or
 * name, or an exception, it stays false.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Sytavan.Edu.Helper;

namespace Sytavan.Edu.Cms
{
    public class CMSAssetVersion
    {
        public int major;
        public int minor;
        public int revision;

        /// <summary>
        /// For example, 1, 2, 3 gives "1.2.3", the exact string compared with the remote version,
        /// so a remote "1.2.03" counts as different.
        /// </summary>
        public override string ToString() => $"{major}.{minor}.{revision}";
    }

    public class CMSAssetResponse
    {
        public bool success;
        public string latestVersion;
        public string nameWithVersion;
        public bool embeddedAndRemoteVersionsAreConfirmedToBeTheSame;
    }

    /// <summary>
    /// Asks the content server for the latest version of a robot's firmware file and, when it differs from the one
    /// bundled with the app, downloads it into the local firmware folder of the robot type. Without a CMS key nothing
    /// is asked and the bundled file stays in use.
    /// </summary>
    public class CMSService
    {
        private const string ContentUrl = "https://cms.vendor.example/api/products/";

        private static readonly HttpClient HttpClient = new HttpClient();

        private readonly string _localPath;
        private readonly string _toyType;
        private readonly string _cmsKey;

        public CMSService(string localPath, string toyType, string cmsKey)
        {
            _localPath = localPath;
            _toyType = toyType;
            _cmsKey = cmsKey;
        }

        public async Task<CMSAssetResponse> GetCMSAsset(string productSlug, string contentSlug, CMSAssetVersion embeddedVersion)
        {
            var result = new CMSAssetResponse();
            if (string.IsNullOrEmpty(_cmsKey))
            {
                return result;
            }

            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, $"{ContentUrl}{productSlug}/content/{contentSlug}/latest");
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _cmsKey);
                using var response = await HttpClient.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    return result;
                }

                // The template's empty strings only fix the property types; a JSON null body gives
                // a null object, which the check below catches.
                var latest = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                    new { version = "", name = "", url = "" });
                if (latest?.version == null || latest.name == null)
                {
                    return result;
                }

                // Set before any download, so if the download throws these stay filled while
                // success stays false.
                result.latestVersion = latest.version;
                result.nameWithVersion = latest.name;
                result.embeddedAndRemoteVersionsAreConfirmedToBeTheSame = latest.version == embeddedVersion.ToString();

                if (!result.embeddedAndRemoteVersionsAreConfirmedToBeTheSame && !string.IsNullOrEmpty(latest.url))
                {
                    var folder = Path.Combine(_localPath, _toyType);
                    Directory.CreateDirectory(folder);
                    // GetFileName drops any directory part of the name, so "fw/a.bin" is written
                    // as a.bin, replacing any file of that name in the folder.
                    await File.WriteAllBytesAsync(Path.Combine(folder, Path.GetFileName(latest.name)), await HttpClient.GetByteArrayAsync(latest.url));
                }

                result.success = true;
            }
            catch (Exception e)
            {
                // Logged and swallowed; the caller only sees success false.
                Logger.Instance.Error(e, $"CMSService error getting {productSlug}/{contentSlug}");
            }

            return result;
        }
    }
}
