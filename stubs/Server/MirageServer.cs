// Stand-in for the catalogue server and both account services: one loopback HTTP server answering from a data file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;
using Google.Protobuf;

namespace Server
{
    public partial class MirageServer
    {
        const int csParamError = 101;

        HttpListener m_Listener;
        Thread m_Thread;
        Data m_Data;

        public int Port { get; private set; }

        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        // Port 0 takes a free port. The data file's "{base}" tokens become BaseUrl.
        public void Start(int port, string dataFile)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            string json = File.ReadAllText(dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json")).Replace("{base}", BaseUrl);
            m_Data = JsonSerializer.Deserialize<Data>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true, IncludeFields = true });
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add(BaseUrl);
            m_Listener.Start();
            m_Thread = new Thread(Serve) { IsBackground = true };
            m_Thread.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
            m_Thread.Join();
        }

        // One request at a time, so the handlers share their state without locks.
        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Reply reply;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    reply = Route(ctx.Request.Url.AbsolutePath.TrimStart('/'), ctx.Request.QueryString, HttpUtility.ParseQueryString(body));
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    reply = new Reply(500, "text/plain", e.Message);
                }
                try
                {
                    ctx.Response.StatusCode = reply.Status;
                    ctx.Response.ContentType = reply.Type;
                    ctx.Response.ContentLength64 = reply.Body.Length;
                    ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                    ctx.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        Reply Route(string path, NameValueCollection q, NameValueCollection f)
        {
            if (path.StartsWith("img/")) return new Reply(200, "image/png", Png(4, 4));
            if (path.StartsWith("video/") || path.StartsWith("apk/")) return new Reply(200, "application/octet-stream", "placeholder " + path);
            switch (path)
            {
                case "Mirage/home/getHomeBanners": return GetHomeBanners();
                case "Mirage/home/getAppRecommends": return GetAppRecommends();
                case "Mirage/app/getAppCategorys": return GetAppCategorys();
                case "Mirage/app/pageAppInfo": return PageAppInfo(f);
                case "Mirage/app/getAppInfo": return GetAppInfo(f);
                case "Mirage/user/getMyGames": return GetMyGames(f);
                case "Mirage/user/getAppByPkg": return GetAppByPkg(f);
                case "Mirage/user/addMyGames": return AddMyGames(f);
                case "Mirage/user/getFqaHelpList": return GetFqaHelpList(f);
                case "Mirage/app/getPackageVersion": return Proto(new GetPackageVersionRes { PackageVersion = m_Data.Version });
                case "capt/1.2/getimage": return GetImage(f);
                case "accounts/1.4/getIsExistBtName": return GetIsExistBtName(q, f);
                case "accounts/1.4/sendSmsCode": return SendSmsCode(q, f);
                case "accounts/1.4/regLogin": return RegLogin(q, f);
                case "accounts/1.4/mpwd": return ForgotPassword(q, f);
                case "accounts/1.2/passwd/modify": return ModifyPassword(q, f);
                case "authen/1.2/tgt/user/get": return GetTgt(q, f);
                case "authen/1.2/st/get": return GetSt(f);
                case "Mirage/user/userLogin": return UserLogin(f);
                case "Mirage/user/deviceLogin": return DeviceLogin(f);
            }
            return new Reply(404, "text/plain", "no such path: " + path);
        }

        Reply GetHomeBanners()
        {
            var res = new GetHomeBannersRes();
            res.Banners.AddRange(m_Data.Banners);
            return Proto(res);
        }

        Reply GetAppRecommends()
        {
            var res = new GetAppRecommendsRes();
            foreach (var r in m_Data.Recommends)
            {
                var recommend = new AppRecommend { Id = r.Id, Name = r.Name };
                recommend.AppCards.AddRange(r.AppIds.Select(id => Card(FindApp(id))));
                res.Recommends.Add(recommend);
            }
            return Proto(res);
        }

        Reply GetAppCategorys()
        {
            var res = new GetAppCategorysRes();
            foreach (var c in m_Data.Categorys)
            {
                var category = new AppCategory { Id = c.Id, CatName = c.CatName };
                category.Banners.AddRange(c.Banners);
                res.Categorys.Add(category);
            }
            return Proto(res);
        }

        // pageNo is the offset of the first app wanted.
        Reply PageAppInfo(NameValueCollection f)
        {
            string catId = f["catId"] ?? "";
            if (!m_Data.Categorys.Exists(c => c.Id == catId)) return Proto(new GetPageAppsRes { Code = csParamError, Msg = "unknown category: " + catId, CatId = catId });
            var res = new GetPageAppsRes { CatId = catId, PageNo = ToInt(f["pageNo"]), PageSize = ToInt(f["pageSize"]) };
            res.Apps.AddRange(m_Data.Apps.Where(a => a.CatId == catId).Skip(res.PageNo).Take(res.PageSize).Select(Card));
            return Proto(res);
        }

        Reply GetAppInfo(NameValueCollection f)
        {
            App app = FindApp(f["appId"]);
            if (app == null) return Proto(new GetAppInfoRes { Code = csParamError, Msg = "unknown app: " + f["appId"] });
            var info = new AppInfo
            {
                ForegroundUrl2D = app.ForegroundUrl2D, BackgroundUrl2D = app.BackgroundUrl2D, BackgroundUrlAr = app.BackgroundUrlAr,
                PersonUrlAr = app.PersonUrlAr, LogoUrlAr = app.LogoUrlAr, AppId = app.AppId, AppName = app.AppName, Developer = app.Developer,
                Icon2D = app.Icon2D, IconAr = app.IconAr, PackageName = app.PackageName, PackageSzie = app.PackageSzie, AppPrice = app.AppPrice,
                DownloadUrl = app.DownloadUrl, VersionCode = app.VersionCode.ToString(), VersionName = app.VersionName, AppDesc = app.AppDesc,
                VideoImgUrl = app.VideoImgUrl, VideoUrl = app.VideoUrl,
                Pkg = new PackageVersion { VersionCode = app.VersionCode, VersionName = app.VersionName, PackageUrl = app.DownloadUrl },
            };
            info.Banners.AddRange(app.Banners);
            return Proto(new GetAppInfoRes { AppInfo = info });
        }

        Reply GetMyGames(NameValueCollection f)
        {
            var res = new GetMyGamesRes();
            List<string> games;
            if (m_Data.Games.TryGetValue(f["userId"] ?? "", out games)) res.Apps.AddRange(games.Select(id => Card(FindApp(id))));
            return Proto(res);
        }

        Reply GetAppByPkg(NameValueCollection f)
        {
            var res = new GetAppByPkgRes();
            foreach (string pkg in (f["packageName"] ?? "").Split(','))
            {
                App app = m_Data.Apps.Find(a => a.PackageName == pkg);
                if (app != null) res.Apps.Add(Card(app));
            }
            return Proto(res);
        }

        Reply AddMyGames(NameValueCollection f)
        {
            string userId = f["userId"] ?? "", appId = f["appId"];
            if (FindApp(appId) == null) return Proto(new GetMyGamesRes { Code = csParamError, Msg = "unknown app: " + appId });
            if (!m_Data.Games.ContainsKey(userId)) m_Data.Games[userId] = new List<string>();
            if (!m_Data.Games[userId].Contains(appId)) m_Data.Games[userId].Add(appId);
            return Proto(new GetMyGamesRes());
        }

        Reply GetFqaHelpList(NameValueCollection f)
        {
            var res = new GetFqaRes();
            List<FqaInfo> fqas;
            if (m_Data.Fqas.TryGetValue(f["questionType"] ?? "", out fqas)) res.Fqas.AddRange(fqas);
            return Proto(res);
        }

        App FindApp(string appId)
        {
            return m_Data.Apps.Find(a => a.AppId == appId);
        }

        static AppCard Card(App app)
        {
            return new AppCard
            {
                ForegroundUrl2D = app.ForegroundUrl2D, BackgroundUrl2D = app.BackgroundUrl2D, BackgroundUrlAr = app.BackgroundUrlAr,
                PersonUrlAr = app.PersonUrlAr, LogoUrlAr = app.LogoUrlAr, AppId = app.AppId, AppName = app.AppName, Developer = app.Developer,
                Icon2D = app.Icon2D, IconAr = app.IconAr, PackageName = app.PackageName, PackageSzie = app.PackageSzie, AppPrice = app.AppPrice,
                DownloadUrl = app.DownloadUrl, BriefDesc = app.BriefDesc,
            };
        }

        static int ToInt(string s)
        {
            int n;
            return int.TryParse(s, out n) ? n : 0;
        }

        static Reply Proto(IMessage message)
        {
            return new Reply(200, "text/plain", message.ToByteString().ToBase64());
        }

        // A blank white grayscale PNG of the given size.
        static byte[] Png(int width, int height)
        {
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                var row = Enumerable.Repeat((byte)255, width + 1).ToArray();
                row[0] = 0;
                for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            Chunk(png, "IHDR", Be(width).Concat(Be(height)).Concat(new byte[] { 8, 0, 0, 0, 0 }).ToArray());
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typed)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            s.Write(Be(data.Length), 0, 4);
            s.Write(typed, 0, typed.Length);
            s.Write(Be((int)~crc), 0, 4);
        }

        static byte[] Be(int n)
        {
            return new[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n };
        }

        class Reply
        {
            public readonly int Status;
            public readonly string Type;
            public readonly byte[] Body;

            public Reply(int status, string type, byte[] body)
            {
                Status = status;
                Type = type;
                Body = body;
            }

            public Reply(int status, string type, string text) : this(status, type + "; charset=utf-8", Encoding.UTF8.GetBytes(text))
            {
            }
        }

        class Data
        {
            public List<App> Apps = new List<App>();
            public List<Category> Categorys = new List<Category>();
            public List<Banner> Banners = new List<Banner>();
            public List<Recommend> Recommends = new List<Recommend>();
            public Dictionary<string, List<string>> Games = new Dictionary<string, List<string>>();
            public Dictionary<string, List<FqaInfo>> Fqas = new Dictionary<string, List<FqaInfo>>();
            public PackageVersion Version = new PackageVersion();
        }

        class App
        {
            public string AppId = "", CatId = "", AppName = "", Developer = "", PackageName = "", BriefDesc = "", AppDesc = "", VersionName = "";
            public string Icon2D = "", IconAr = "", ForegroundUrl2D = "", BackgroundUrl2D = "", BackgroundUrlAr = "", PersonUrlAr = "", LogoUrlAr = "";
            public string DownloadUrl = "", VideoImgUrl = "", VideoUrl = "";
            public int PackageSzie, VersionCode;
            public double AppPrice;
            public List<AppBanner> Banners = new List<AppBanner>();
        }

        class Category
        {
            public string Id = "", CatName = "";
            public List<Banner> Banners = new List<Banner>();
        }

        class Recommend
        {
            public string Id = "", Name = "";
            public List<string> AppIds = new List<string>();
        }
    }
}
