// Stand-in for the game's HTTP hosts on loopback: a folder of static files (version, notice, update), /fetch (the game server for a user), and the platform sign-in service (config, guest visitor ids, login tokens; AES data keyed by each app's key).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace Servers
{
    /// <summary>
    /// A minimal HTTP/1.1 server (GET and HEAD, one request per connection).
    /// - /GAGameConfig.txt: the config the SDK (and MainCSharp's fallback) reads:
    ///   {"user":[{"url":base}],"billing":[{"url":base}],"gameserver":[{"url":base}],
    ///    "update":[{"url":base+"update"}],"frame":[{"url":FrameAddress}]}, base = "http://host:port/".
    /// - /fetch?a=userid: text "ip:port", the game server (Ice) for that user (GameServerAddress).
    /// - /users/createVisitorID?appid=..&data=AES({machine_id,timestamp,ad_id}) and
    ///   /users/login?appid=..&data=AES({username,password,usertype:"0",machine_id,...}): JSON
    ///   {"status":0|1,"message":..,"data":{..}}; data is AES-ECB-PKCS7 with the app's key (UTF-8),
    ///   base64. An unknown app id, data that the key doesn't open or a wrong password: status 1.
    /// - anything else: the file under Root at that path (query ignored), else 404.
    /// </summary>
    public sealed class HttpServer
    {
        public const string ConfigPath = "/GAGameConfig.txt";

        private readonly Dictionary<string, string> _appKeys = new Dictionary<string, string>();
        private readonly Dictionary<string, Visitor> _visitors = new Dictionary<string, Visitor>();   // appid + "/" + visitorID
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();        // tokenID → account id
        private TcpListener _listener;
        private int _nextVisitor = 1, _nextAccount = 100001;

        private sealed class Visitor
        {
            public string Password, AccountId, MachineId, Token;
        }

        public HttpServer(string root)
        {
            Root = root;
        }

        // Folder served as static files.
        public string Root { get; set; }
        // What /fetch answers: the game server's "ip:port".
        public string GameServerAddress { get; set; } = "127.0.0.1:14000";
        // The lockstep center's "ip:port", for the config's "frame".
        public string FrameAddress { get; set; } = "127.0.0.1:31113";
        public int Port { get; private set; }
        public string BaseUrl { get; private set; }

        // The apps the sign-in service knows: app id → app key (16, 24 or 32 UTF-8 bytes).
        public void AddApp(string appId, string appKey)
        {
            lock (_appKeys)
            {
                _appKeys[appId] = appKey;
            }
        }

        // True when the token is the current one of that account (given by users/login).
        public bool IsTokenValid(string accountId, string token)
        {
            lock (_appKeys)
            {
                string owner;
                return token != null && _tokens.TryGetValue(token, out owner) && owner == accountId;
            }
        }

        public void Start(int port = 0, string host = "127.0.0.1")
        {
            _listener = new TcpListener(IPAddress.Parse(host), port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            BaseUrl = "http://" + host + ":" + Port + "/";
            TcpListener listener = _listener;
            Thread accept = new Thread(() => AcceptLoop(listener));
            accept.IsBackground = true;
            accept.Name = "HttpServer " + Port;
            accept.Start();
        }

        public void Stop()
        {
            if (_listener != null)
            {
                _listener.Stop();
                _listener = null;
            }
        }

        private void AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;   // stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    client.ReceiveTimeout = 10000;
                    string head = ReadHead(stream);
                    if (head == null)
                    {
                        return;
                    }
                    string[] lines = head.Split("\r\n");
                    string[] request = lines[0].Split(' ');
                    if (request.Length != 3 || !request[2].StartsWith("HTTP/1."))
                    {
                        Respond(stream, 400, "Bad Request", "text/plain", "bad request", false);
                        return;
                    }
                    bool headOnly = request[0] == "HEAD";
                    if (request[0] != "GET" && !headOnly)
                    {
                        Respond(stream, 405, "Method Not Allowed", "text/plain", "GET only", false);
                        return;
                    }
                    string target = request[1];
                    int q = target.IndexOf('?');
                    string path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
                    NameValueCollection query = HttpUtility.ParseQueryString(q < 0 ? "" : target.Substring(q + 1));
                    Route(stream, path, query, headOnly);
                }
                catch (Exception e) when (e is IOException || e is SocketException)
                {
                    // the client went away
                }
            }
        }

        private void Route(Stream stream, string path, NameValueCollection query, bool headOnly)
        {
            switch (path)
            {
                case ConfigPath:
                    Respond(stream, 200, "OK", "application/json", Config(), headOnly);
                    return;
                case "/fetch":
                    if (string.IsNullOrEmpty(query["a"]))
                    {
                        Respond(stream, 400, "Bad Request", "text/plain", "missing a=<userid>", headOnly);
                        return;
                    }
                    Respond(stream, 200, "OK", "text/plain", GameServerAddress, headOnly);
                    return;
                case "/users/createVisitorID":
                    Respond(stream, 200, "OK", "application/json", SignIn(query, CreateVisitor), headOnly);
                    return;
                case "/users/login":
                    Respond(stream, 200, "OK", "application/json", SignIn(query, Login), headOnly);
                    return;
            }
            string file = FilePath(path);
            if (file == null)
            {
                Respond(stream, 404, "Not Found", "text/plain", "not found: " + path, headOnly);
                return;
            }
            byte[] body = File.ReadAllBytes(file);
            string type = file.EndsWith(".txt") ? "text/plain; charset=utf-8" : file.EndsWith(".json") ? "application/json" : "application/octet-stream";
            Respond(stream, 200, "OK", type, body, headOnly);
        }

        private string Config()
        {
            Dictionary<string, object> config = new Dictionary<string, object>();
            config["user"] = Url(BaseUrl);
            config["billing"] = Url(BaseUrl);
            config["gameserver"] = Url(BaseUrl.TrimEnd('/'));
            config["update"] = Url(BaseUrl + "update");
            config["frame"] = Url(FrameAddress);
            return JsonSerializer.Serialize(config);
        }

        private static object Url(string url)
        {
            return new[] { new Dictionary<string, string> { { "url", url } } };
        }

        // A file under Root, or null (missing, a folder, or outside Root).
        private string FilePath(string path)
        {
            if (string.IsNullOrEmpty(Root))
            {
                return null;
            }
            string root = Path.GetFullPath(Root).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(root, path.TrimStart('/')));
            return full.StartsWith(root, StringComparison.Ordinal) && File.Exists(full) ? full : null;
        }

        // Sign-in: opens data with the app's key and hands the fields to the handler; refusals in
        // the service's own format.
        private string SignIn(NameValueCollection query, Func<string, Dictionary<string, string>, Dictionary<string, object>> handler)
        {
            string appId = query["appid"] ?? "";
            string key;
            lock (_appKeys)
            {
                if (!_appKeys.TryGetValue(appId, out key))
                {
                    return Answer(1, "unknown appid: " + appId, null);
                }
            }
            Dictionary<string, string> data;
            try
            {
                data = ReadData(Decrypt(query["data"], key));
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException || e is JsonException
                || e is ArgumentException || e is InvalidOperationException)
            {
                return Answer(1, "invalid data for appid " + appId, null);
            }
            lock (_appKeys)
            {
                try
                {
                    return Answer(0, "", handler(appId, data));
                }
                catch (ArgumentException e)
                {
                    return Answer(1, e.Message, null);
                }
            }
        }

        private Dictionary<string, object> CreateVisitor(string appId, Dictionary<string, string> data)
        {
            string machine;
            if (!data.TryGetValue("machine_id", out machine) || string.IsNullOrEmpty(machine))
            {
                throw new ArgumentException("missing machine_id");
            }
            string id = "V" + (_nextVisitor++).ToString("D8");
            Visitor v = new Visitor { Password = NewSecret(8), AccountId = (_nextAccount++).ToString(), MachineId = machine };
            _visitors[appId + "/" + id] = v;
            Console.WriteLine("http: new visitor " + id + " (account " + v.AccountId + ") for app " + appId);
            return new Dictionary<string, object> { { "visitorID", id }, { "password", v.Password } };
        }

        private Dictionary<string, object> Login(string appId, Dictionary<string, string> data)
        {
            string user, password, type;
            Visitor v;
            data.TryGetValue("username", out user);
            data.TryGetValue("password", out password);
            data.TryGetValue("usertype", out type);
            if (type != "0")
            {
                throw new ArgumentException("unsupported usertype: " + type);
            }
            if (user == null || !_visitors.TryGetValue(appId + "/" + user, out v) || v.Password != password)
            {
                throw new ArgumentException("wrong username or password");
            }
            if (v.Token != null)
            {
                _tokens.Remove(v.Token);
            }
            v.Token = NewSecret(16);
            _tokens[v.Token] = v.AccountId;
            Console.WriteLine("http: visitor " + user + " logged in as account " + v.AccountId);
            return new Dictionary<string, object> { { "account_id", v.AccountId }, { "tokenID", v.Token } };
        }

        private static string NewSecret(int bytes)
        {
            return Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();
        }

        private static string Decrypt(string base64, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                return Encoding.UTF8.GetString(aes.DecryptEcb(Convert.FromBase64String(base64 ?? ""), PaddingMode.PKCS7));
            }
        }

        // The data object's fields as strings.
        private static Dictionary<string, string> ReadData(string json)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                {
                    fields[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
                }
            }
            return fields;
        }

        private static string Answer(int status, string message, Dictionary<string, object> data)
        {
            Dictionary<string, object> answer = new Dictionary<string, object>();
            answer["status"] = status;
            answer["message"] = message;
            answer["data"] = data ?? new Dictionary<string, object>();
            return JsonSerializer.Serialize(answer);
        }

        private static string ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                head.Append((char)b);
                if (head.Length >= 4 && head[head.Length - 1] == '\n' && head.ToString(head.Length - 4, 4) == "\r\n\r\n")
                {
                    return head.ToString(0, head.Length - 4);
                }
                if (head.Length > 65536)
                {
                    return null;
                }
            }
            return null;
        }

        private static void Respond(Stream stream, int code, string reason, string type, string body, bool headOnly)
        {
            Respond(stream, code, reason, type, Encoding.UTF8.GetBytes(body), headOnly);
        }

        private static void Respond(Stream stream, int code, string reason, string type, byte[] body, bool headOnly)
        {
            string head = "HTTP/1.1 " + code + " " + reason + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length
                + "\r\nConnection: close\r\n\r\n";
            byte[] h = Encoding.ASCII.GetBytes(head);
            stream.Write(h, 0, h.Length);
            if (!headOnly)
            {
                stream.Write(body, 0, body.Length);
            }
            stream.Flush();
        }
    }
}
