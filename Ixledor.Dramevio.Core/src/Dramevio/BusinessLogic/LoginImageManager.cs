/*
 * Chooses a login background image from a local image cache and falls back to a packaged default
 * image. Two JSON files hold the state: login.json keeps the chosen file name, when it was chosen
 * and when the last sync ran, and images.json keeps the image list. Both are read lazily into
 * fields on first use. GetLoginImagePath picks a new random image once per calendar day.
 * Synchronise downloads the list at most weekly, fetches missing images, deletes .jpg files no
 * longer listed and picks a new image. Every failure is logged, and the default image is used in
 * its place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class LoginImageManager : ILoginImageManager
    {
        /// <summary>
        /// WPF pack URI for an image inside a library assembly. It is returned whenever no cached
        /// image can be used.
        /// </summary>
        private const string DefaultLoginImageSource =
            "pack://application:,,,/Ixledor.Dramevio.Common.Wpf.Lib;component/Resources/Images/LoginBackgrounds/Default.jpg";

        private const string BaseUrl = "https://resources.loginimages.example/login/";
        /// <summary>
        /// The same name serves as the remote list endpoint and as the local list file inside the
        /// image folder.
        /// </summary>
        private const string ImageListFileName = "images.json";

        /// <summary>
        /// Injected HTTP wrapper. Every request on it blocks on .Result.
        /// </summary>
        private readonly IIxledorHttpClientWrapper _httpClient;

        /// <summary>
        /// Null until LoginImage is first read, then reused and changed in place.
        /// </summary>
        private ILoginImage _loginImage;
        private IList<string> _imageList;

        public LoginImageManager(IIxledorHttpClientWrapper httpClient)
        {
            _httpClient = httpClient;
        }

        private static string LoginFolder => Path.Combine(ApplicationDataManager.Dramevio9RootFolder, "login");
        private static string LoginImageFolder => Path.Combine(LoginFolder, "images");
        /// <summary>
        /// The chosen-image state sits in the login folder, one level above the images.
        /// </summary>
        private static string LoginFileInfo => Path.Combine(LoginFolder, "login.json");
        /// <summary>
        /// The list file lives in the image folder but is not a .jpg, so the cleanup in Sync never
        /// deletes it.
        /// </summary>
        private static string ImageListFileInfo => Path.Combine(LoginImageFolder, ImageListFileName);

        /// <summary>
        /// The getter reads images.json once and caches the result. A missing file gives an empty
        /// list that is not written back. The setter updates both the cache and the file.
        /// </summary>
        private IList<string> ImageList
        {
            get =>
                _imageList ?? (_imageList = File.Exists(ImageListFileInfo)
                    ? JsonConvertHelper.DeserialiseFromFile<List<string>>(ImageListFileInfo)
                    : new List<string>());
            set
            {
                _imageList = value;
                JsonConvertHelper.SerialiseAndSaveToFile(value, ImageListFileInfo);
            }
        }

        /// <summary>
        /// A missing login.json gives a new object with no FileName, so GetLoginImagePath returns
        /// the default until an image is chosen.
        /// </summary>
        private ILoginImage LoginImage => _loginImage ?? (_loginImage = File.Exists(LoginFileInfo)
                   ? JsonConvertHelper.DeserialiseFromFile<BusinessObjects.LoginImage>(LoginFileInfo)
                   : new BusinessObjects.LoginImage());

        /// <summary>
        /// If the image was chosen today or later, that image is reused. If it was chosen before
        /// today, UpdateLoginImage picks another one and saves it first. Any exception returns the
        /// default image.
        /// </summary>
        public string GetLoginImagePath()
        {
            try
            {
                // Checking for an empty list here also keeps UpdateLoginImage from indexing an
                // empty list.
                if (string.IsNullOrEmpty(LoginImage.FileName) || !ImageList.Any())
                {
                    return DefaultLoginImageSource;
                }

                var imagePath = Path.Combine(LoginImageFolder, LoginImage.FileName);

                if (LoginImage.GeneratedDateTime != null && DateTime.Now.Date <= LoginImage.GeneratedDateTime.Value.Date)
                {
                    return GetVerifiedImagePath(imagePath);
                }

                // Called with no argument, so the daily change leaves LastSyncDateTime and the
                // weekly sync schedule alone.
                UpdateLoginImage();

                // The path is built again because UpdateLoginImage has just changed FileName.
                return GetVerifiedImagePath(Path.Combine(LoginImageFolder, LoginImage.FileName));
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return DefaultLoginImageSource;
            }
        }

        /// <summary>
        /// Runs Sync on the thread pool. Sync catches and logs its own exceptions, so the task
        /// finishes normally even when the sync fails.
        /// </summary>
        public Task Synchronise()
        {
            return Task.Run(() => { Sync(); });
        }

        /// <summary>
        /// Rejects names that resolve outside the image folder, for example one starting with "..",
        /// as well as files that are missing.
        /// </summary>
        private static string GetVerifiedImagePath(string imagePath)
        {
            if (!IsInImageFolder(imagePath) || !File.Exists(imagePath))
            {
                return DefaultLoginImageSource;
            }

            return imagePath;
        }

        private static bool IsInImageFolder(string imagePath)
        {
            // Ends the folder with exactly one separator, so a sibling folder such as "images2"
            // does not pass the prefix test for "images".
            var folder = Path.GetFullPath(LoginImageFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(imagePath).StartsWith(folder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The throttle compares against midnight of the last sync date. A sync at 18:00 on day 0
        /// therefore allows the next one from 00:00 on day 7.
        /// </summary>
        private void Sync()
        {
            try
            {
                if (LoginImage.LastSyncDateTime != null)
                {
                    var lastSyncDate = LoginImage.LastSyncDateTime.Value.Date;
                    if (lastSyncDate.AddDays(7) > DateTime.Now)
                    {
                        return;
                    }
                }

                Directory.CreateDirectory(LoginFolder);
                Directory.CreateDirectory(LoginImageFolder);

                // The new list is saved to images.json before any image is fetched.
                ImageList = GetImageList();

                foreach (var image in ImageList)
                {
                    var imagePath = Path.Combine(LoginImageFolder, image);
                    // Names that would resolve outside the image folder are neither downloaded nor
                    // written.
                    if (!IsInImageFolder(imagePath))
                    {
                        continue;
                    }

                    // Only images that are missing are downloaded; a file with an existing name is
                    // kept as it is.
                    if (!File.Exists(imagePath))
                    {
                        var file = GetFile(image);
                        File.WriteAllBytes(imagePath, file);
                    }
                }

                // Only .jpg files are checked, and each one not in the new list is deleted.
                foreach (var file in Directory.GetFiles(LoginImageFolder,"*.jpg"))
                {
                    var fileInfo = new FileInfo(file);
                    if (!ImageList.Contains(fileInfo.Name) && File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }

                // Passing a value marks this as a sync, so LastSyncDateTime is stamped as well as
                // a new image being chosen.
                UpdateLoginImage(DateTime.Now);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so the index runs from 0 to Count-1. The loop
        /// draws again until the image differs from the current one, unless the list has one entry.
        /// With ["a","b"] and current "a", it repeats until it draws "b".
        /// </summary>
        private void UpdateLoginImage(DateTime? lastSyncDateTime = null)
        {
            bool imageSet = false;
            Random rnd = new Random();
            do
            {
                var imageIndex = rnd.Next(0, ImageList.Count);
                var image = ImageList[imageIndex];
                if (LoginImage.FileName != image || ImageList.Count == 1)
                {
                    LoginImage.FileName = image;
                    LoginImage.GeneratedDateTime = DateTime.Now;
                    imageSet = true;
                }
            } while (imageSet == false);

            // Only whether the argument is set matters; the stamp written is always DateTime.Now.
            if (lastSyncDateTime != null)
            {
                LoginImage.LastSyncDateTime = DateTime.Now;
            }

            JsonConvertHelper.SerialiseAndSaveToFile(LoginImage,LoginFileInfo);
        }

        /// <summary>
        /// A non-success status makes EnsureSuccessStatusCode throw, and the caller's catch logs
        /// it.
        /// </summary>
        private IList<string> GetImageList()
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, CreateEndpoint(ImageListFileName)))
            {
                using (var response = _httpClient.SendAsync(request).Result)
                {
                    response.EnsureSuccessStatusCode();
                    var result = response.Content.ReadAsStringAsync().Result;
                    return JsonConvertHelper.Deserialise<List<string>>(result);
                }
            }
        }

        private byte[] GetFile(string fileName)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, CreateEndpoint("images/" + fileName)))
            {
                using (var response = _httpClient.SendAsync(request).Result)
                {
                    response.EnsureSuccessStatusCode();
                    // The content type header is replaced before the body is read as a stream and
                    // copied into a byte array.
                    response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    var result = response.Content.ReadAsStreamAsync().Result;
                    return result.ToBytes();
                }
            }
        }

        /// <summary>
        /// Joins BaseUrl and the endpoint with a slash. For example, "images/a.jpg" becomes BaseUrl
        /// followed by "/images/a.jpg".
        /// </summary>
        private static string CreateEndpoint(string endpoint)
        {
            return $@"{BaseUrl}/{endpoint}";
        }
    }
}
