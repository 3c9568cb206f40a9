/*
 * Loads pictures into FairyGUI loaders from a URL or a local file, using two caches. Decoded
 * textures are held through weak references in memory, and downloaded bytes are kept as files in a
 * PicturesCache folder under persistentDataPath. A request first tries the memory cache, then a
 * cached or given file, and only then downloads. Each load runs as a coroutine recorded per
 * loader, and any earlier one for the same loader is stopped before a new one starts or a cached
 * texture is set, so an old load cannot overwrite a newer picture. Awake must run first, since it
 * sets the folder every cache path is built from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using QFramework;
using UnityEngine;

namespace TalriRel.PictureLoad
{
    public class LoadPictures : QMonoSingleton<LoadPictures>
    {
        /// <summary>
        /// Set in Awake and ends with a slash, so a file name can be appended directly. DeleteFile
        /// also uses it as the prefix that marks a file as a cache copy.
        /// </summary>
        string picturePath;
        //弱引用存储Texture
        public Dictionary<string, WeakReference> textureCache = new Dictionary<string, WeakReference>();
        // The load running for each loader, stopped when a newer picture is asked for it.
        Dictionary<FairyGUI.GObject, Coroutine> loadingCoroutines = new Dictionary<FairyGUI.GObject, Coroutine>();

        private void Awake()
        {
            picturePath = Application.persistentDataPath + "/PicturesCache/";
            IOExtension.CreateDirIfNotExists(picturePath);

        }

        /// <summary>
        /// A null or empty url returns at once without calling callback. Passing needCache as false
        /// skips both the memory lookup and storing the new texture, but a downloaded file is still
        /// written, so the next call for the same url loads it from disk.
        /// </summary>
        public void SetPictures(string url, FairyGUI.GObject gObj, Action callback = null, bool needCache = true)
        {
            if (String.IsNullOrEmpty(url))
            {
                return;
            }
            if (gObj == null)
            {
                Log.I("gobj为空");
            }
            // The file name is the url's hash code, so a hash of -42 gives picturePath plus -42.
            // This same string is the memory cache key, and DownLoadPicture rebuilds it the same
            // way so the two agree.
            string localPath = picturePath + url.GetHashCode();

            // On a hit the texture is set synchronously and callback runs before SetPictures
            // returns.
            if (needCache && GetFromCache(localPath, gObj))
            {
                //accomplished
                if (callback != null)
                {
                    callback();
                }
                return;
            }

            if (!File.Exists(localPath))
            {
                //file not exit download it
                StopLoading(gObj);
                // A stopped load never reaches its texture assignment, cache entry, callback or
                // file write, so the callback of a replaced request is never invoked.
                loadingCoroutines[gObj] = StartCoroutine(DownLoadPicture(url, gObj.asLoader, callback, needCache));
            }
            else
            {
                // An earlier load for this loader is stopped, so it cannot replace this picture
                // when it finishes later.
                StopLoading(gObj);
                loadingCoroutines[gObj] = StartCoroutine(LoadLocalPicture(localPath, gObj, callback, needCache));

            }

        }

        /// <summary>
        /// Uses filePath itself as the memory cache key and always caches the result. A missing
        /// file is logged as an error and returns without calling callback.
        /// </summary>
        public void SetLocalPicture(string filePath, FairyGUI.GObject gObj, Action callback = null)
        {
            if (String.IsNullOrEmpty(filePath))
            {
                Debug.LogWarningFormat("[SetLocalPicture] filePath is null:{0} ", filePath);
                return;
            }
            if (gObj == null)
            {
                Log.I("gobj为空");
            }
            if (GetFromCache(filePath, gObj))
            {
                if (callback != null)
                {
                    callback();
                }
                return;
            }
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                Debug.LogErrorFormat("path is not exiet:{0}", filePath);
                return;
            }

            StopLoading(gObj);
            loadingCoroutines[gObj] = StartCoroutine(LoadLocalPicture(filePath, gObj, callback, true));
        }

        /// <summary>
        /// Stops the recorded coroutine but leaves its entry in place; the next load for the same
        /// loader overwrites that entry.
        /// </summary>
        void StopLoading(FairyGUI.GObject gObj)
        {
            Coroutine running;
            if (loadingCoroutines.TryGetValue(gObj, out running))
            {
                StopCoroutine(running);
            }
        }
        //判断缓存里有没有，有的话返回缓存里的                        
        bool GetFromCache(string localPath, FairyGUI.GObject gObj)
        {
            if (gObj == null)
            {
                Debug.Log("Gobj为空");
            }
            // A hit needs the key, a live weak reference, and a target that is still a Texture2D.
            // The null test uses Unity's equality, so a destroyed texture also counts as a miss
            // and the caller reads the file again.
            if (textureCache.ContainsKey(localPath))
            {
                WeakReference wr = textureCache[localPath];
                if (wr != null && wr.IsAlive)
                {
                    Texture2D tex = wr.Target as Texture2D;
                    if (tex == null)
                        return false; //有可能已经被释放了，需要从本地再读取一次
                    Debug.LogFormat("[GetFromCache] get image from cache : {0}", localPath);
                    if (gObj.asLoader.texture == null)
                    {
                        Log.I("Texture不存在");
                    }
                    // A pending load for this loader is stopped first, so it cannot replace the
                    // cached picture when it finishes.
                    StopLoading(gObj);
                    // Each hit wraps the same Texture2D in a new NTexture.
                    gObj.asLoader.texture = new FairyGUI.NTexture(tex);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the same key and liveness checks as GetFromCache without touching any loader. A
        /// true result can still be followed by a miss if the texture is collected before the
        /// picture is requested.
        /// </summary>
        public bool HasCachePicture(string url)
        {
            string localPath = picturePath + url.GetHashCode();
            if (textureCache.ContainsKey(localPath))
            {
                WeakReference wr = textureCache[localPath];
                if (wr != null && wr.IsAlive)
                {
                    Texture2D tex = wr.Target as Texture2D;
                    if (tex == null)
                        return false; //有可能已经被释放了，需要从本地再读取一次
                    Debug.LogFormat("[GetFromCache] get image from cache : {0}", localPath);
                    return true;
                }
            }
            return false;
        }
        IEnumerator DownLoadPicture(string url, FairyGUI.GObject gObj, Action callback = null, bool needCache = true)
        {
            // Recomputed from url so the file name and cache key match the ones SetPictures
            // derived.
            int fileName = url.GetHashCode();
            Debug.LogFormat("[DownLoadPicture] download new image : {0}", fileName);

            yield return null;
            WWW www = new WWW(url);
            yield return www;

            // On failure the loader keeps its old texture and callback still runs, so callback
            // alone does not tell success from failure.
            if (www.error != null) //下载出错
            {
                Debug.LogErrorFormat("[DownLoadPicture] url:{1} www.error {0}", www.error, www.url);
                www.Dispose();
                if (callback != null)
                {
                    callback();
                }
                yield break;
            }

            // No yield follows the completed download, so the texture, cache entry, callback and
            // file write all happen in the same frame and StopLoading cannot split them.
            Debug.LogFormat("[DownLoadPicture] download is ok:{0}", fileName);
            Texture2D pictureTexture = www.texture;
            if (!IsValid(pictureTexture))
            {
                www.Dispose();
                if (callback != null)
                {
                    callback();
                }
                yield break;
            }
            pictureTexture.wrapMode = TextureWrapMode.Repeat;
            gObj.asLoader.texture = new FairyGUI.NTexture(pictureTexture);
            if (needCache)
            {
                // Stored under the same path the file is written to below, so a later SetPictures
                // with this url hits this entry.
                textureCache[picturePath + fileName] = new WeakReference(pictureTexture);
            }

            // callback runs before the bytes are written, so the cache file does not exist yet at
            // that moment.
            if (callback != null)
                callback();

            var dataByte = www.bytes;
            // The size is shown in whole kilobytes by integer division; for example, 1500 bytes
            // prints as 1KB.
            Debug.LogFormat("[DownLoadPicture] {0},size :{1}KB", fileName, dataByte.Length / 1024);
            File.WriteAllBytes(picturePath + fileName, dataByte);
            www.Dispose();
        }

        IEnumerator LoadLocalPicture(string filePath, FairyGUI.GObject gObj, Action callback = null, bool needCache = true)
        {
            Debug.LogFormat("[LoadLocalPicture] getting local image :{0}", filePath);
            WWW www = new WWW("file://" + filePath);
            yield return www;

            if (www.error != null) //下载出错
            {
                Debug.LogErrorFormat("[LoadLocalPicture] www.error {0}", www.error);
                // A file that cannot be read is removed if it is a cache copy, so the next
                // SetPictures for its url downloads it again.
                DeleteFile(filePath);
            }
            else
            {
                Texture2D pictureTexture = www.texture;
                if (!IsValid(pictureTexture))
                {
                    DeleteFile(filePath);
                }
                else
                {
                    pictureTexture.wrapMode = TextureWrapMode.Repeat;
                    gObj.asLoader.texture = new FairyGUI.NTexture(pictureTexture);
                    if (needCache)
                    {
                        textureCache[filePath] = new WeakReference(pictureTexture);
                    }
                }
            }
            www.Dispose();
            // callback runs on success and on failure alike.
            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// A synchronous variant that reads the whole file and decodes it in the calling frame. It
        /// applies the same validation, deletion, caching and callback rules as LoadLocalPicture.
        /// fileUrl and path are built only for the log lines.
        /// </summary>
        void LoadLocalPictureByIO(string filePath, FairyGUI.GObject gObj, Action callback = null, bool needCache = true)
        {
            Debug.LogFormat("[LoadLocalPictureByIO] getting local image :{0}", filePath);

            string fileUrl = string.Format("{0}{1}", "file://", filePath);
            Debug.LogFormat("LoadLocalPictureByIO path: {0}", fileUrl);
            string path = "file://" + filePath;
            Debug.Log("filePath:::" + path);

            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            fs.Seek(0, SeekOrigin.Begin);

            byte[] fileData = new byte[fs.Length];
            fs.Read(fileData, 0, (int)fs.Length);
            fs.Close();
            fs.Dispose();
            fs = null;


            // LoadImage resizes the texture to the decoded image, so the initial 2x2 size does not
            // matter.
            Texture2D pictureTexture = new Texture2D(2, 2);
            pictureTexture.LoadImage(fileData);
            if (!IsValid(pictureTexture))
            {
                DeleteFile(filePath);
            }
            else
            {
                pictureTexture.wrapMode = TextureWrapMode.Repeat;
                gObj.asLoader.texture = new FairyGUI.NTexture(pictureTexture);
                if (needCache)
                {
                    textureCache[filePath] = new WeakReference(pictureTexture);
                }
            }

            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Any texture of exactly 8x8 is rejected as a decode failure, and the error is logged with
        /// the DownLoadPicture tag even when a local loader calls this.
        /// </summary>
        bool IsValid(Texture2D tex)
        {
            if (tex == null || (tex.width == 8 && tex.height == 8)) //解析错误，可能是文件错误
            {
                Debug.LogError("[DownLoadPicture] www.texture is null or a question mark !");
                return false;
            }
            return true;
        }

        void DeleteFile(string filePath)
        {
            FileInfo file = new FileInfo(filePath);
            // Only copies in the cache folder are deleted; a user's own file is kept.
            if (file.Exists && filePath.StartsWith(picturePath))
            {
                Debug.LogWarningFormat("[DeleteFile] delete this file :{0}", filePath);
                file.Delete();
            }
        }

        /// <summary>
        /// Drops only the weak reference for that exact key and keeps any file on disk. The next
        /// request for that key therefore reads the file again, even if the texture is still alive.
        /// </summary>
        public void ClearCache(string filePath)
        {
            if (textureCache.ContainsKey(filePath))
            {
                textureCache.Remove(filePath);
            }
        }
        //清除图片的缓存
        public void ClearAllPicCache()
        {
            // The keys are copied first because removing entries while enumerating the
            // Dictionary's own Keys throws. Cache files on disk are kept.
            foreach (var key in new List<string>(textureCache.Keys))
            {
                textureCache.Remove(key);
            }

        }

        public void SavePicToGallery(Texture texture)
        {
            // The device's gallery is a folder under persistentDataPath.
            string galleryPath = Application.persistentDataPath + "/Gallery/";
            IOExtension.CreateDirIfNotExists(galleryPath);
            // Names are precise to the millisecond, so two saves within the same millisecond share
            // a name and the second overwrites the first.
            string filePath = galleryPath + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png";
            // The as cast only yields a texture to encode when the argument is a Texture2D.
            File.WriteAllBytes(filePath, (texture as Texture2D).EncodeToPNG());
            Debug.LogFormat("[SavePicToGallery] {0}", filePath);
        }
    }
}
