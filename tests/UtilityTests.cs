/*
 * Checks the small helpers one at a time: a file digest, AES interop with the platform's AES,
 * camera letterboxing, a console sink, protobuf contract round trips, and RpcNetwork's
 * length-prefixed TCP framing. Internal types are reached by name through reflection, and protobuf
 * values go through RoundTrip. The RPC test plays the server side with a TcpListener, writing and
 * reading frames with Frame and ReadFrame. Meanwhile Harness.TickUntil advances frames so the
 * client's callbacks can run.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using com.telnomex.threePerson.netbean;
using ProtoBuf;
using UnityEngine;
using Xunit;

/// <summary>
/// The utilities with logic: file MD5, AES, camera letterbox, console sink, the protobuf
/// contracts and the RPC client's framing.
/// </summary>
public class UtilityTests
{
    [Fact]
    public void FileMd5IsTheUpdateListForm()
    {
        // The temp file is deleted in finally, even when the digest check fails.
        string file = Path.GetTempFileName();
        try
        {
            File.WriteAllText(file, "abc");
            // The digest is expected as uppercase hex byte pairs joined by hyphens.
            Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", MD5Creater.GenerateMd5Code(file));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void AesIsEcbPkcs7WithTheUtf8Key()
    {
        // SDKUtils.AES is internal (the SDK's sign-in data); the other side is plain AES-ECB-PKCS7.
        Type aes = typeof(BraneNia).Assembly.GetType("SDKUtils.AES");
        // Both methods are static and take the text and the key. Encrypt returns Base64
        // ciphertext, and decrypt takes Base64.
        Func<string, string, string> encrypt = (s, k) => (string)aes.GetMethod("AESEncrypt").Invoke(null, new object[] { s, k });
        Func<string, string, string> decrypt = (s, k) => (string)aes.GetMethod("AESDecrypt").Invoke(null, new object[] { s, k });
        const string key = "k7Q2m9X4p1R8s5T3";
        const string text = "{\"username\":\"访客\",\"usertype\":\"0\"}";
        using (Aes other = Aes.Create())
        {
            // 16 ASCII characters give a 16-byte key, so both sides run AES-128.
            other.Key = Encoding.UTF8.GetBytes(key);
            byte[] sealedByGame = Convert.FromBase64String(encrypt(text, key));
            // The game's output must decrypt with ECB and PKCS7 on the platform side, and the
            // reverse must also work. The non-ASCII text covers UTF-8 on both ends.
            Assert.Equal(text, Encoding.UTF8.GetString(other.DecryptEcb(sealedByGame, PaddingMode.PKCS7)));
            string sealedByOther = Convert.ToBase64String(other.EncryptEcb(Encoding.UTF8.GetBytes(text), PaddingMode.PKCS7));
            Assert.Equal(text, decrypt(sealedByOther, key));
        }
    }

    [Fact]
    public void CameraRatioLetterboxesTheOtherShape()
    {
        HeadlessHost.Reset();
        Camera cam = new GameObject("cam").AddComponent<Camera>();
        // The screen is 1280x720 (0.5625): a 4:3 view gets bars at the sides, a 2:1 view above and below.
        CamRatio.SetupCamera(cam, 0.75f);
        // The view uses 0.5625 / 0.75 = 0.75 of the width, centred, so x = (1 - 0.75) / 2 = 0.125
        // at full height.
        AssertRect(0.125f, 0f, 0.75f, 1f, cam.rect);
        CamRatio.SetupCamera(cam, 0.5f);
        // The view uses 0.5 / 0.5625 = 1/1.125 of the height, centred, so y = (1 - 1/1.125) / 2 =
        // 0.0625/1.125 at full width.
        AssertRect(0f, 0.0625f / 1.125f, 1f, 1f / 1.125f, cam.rect);
        CamRatio.RestoreCamera(cam);
        // RestoreCamera gives back the full viewport.
        AssertRect(0f, 0f, 1f, 1f, cam.rect);
    }

    static void AssertRect(float x, float y, float w, float h, Rect r)
    {
        // Each value is compared to four decimal places.
        Assert.Equal(x, r.x, 4);
        Assert.Equal(y, r.y, 4);
        Assert.Equal(w, r.width, 4);
        Assert.Equal(h, r.height, 4);
    }

    [Fact]
    public void ConsoleNullSwallowsConsoleOutput()
    {
        // Console.Out is swapped for a recording writer and restored in finally, so later code
        // keeps its console.
        TextWriter original = Console.Out;
        StringWriter seen = new StringWriter();
        Console.SetOut(seen);
        try
        {
            ConsoleNull.Install();
            TextWriter sink = Console.Out;
            Console.WriteLine("hidden");
            Debug.Log("hidden too");
            // A second Install keeps the same sink rather than replacing it. Nothing written,
            // including the Debug.Log line, reached the recording writer.
            ConsoleNull.Install();
            Assert.Same(sink, Console.Out);
            Assert.Equal("", seen.ToString());
        }
        finally
        {
            Console.SetOut(original);
        }
    }

    [Fact]
    public void ProtobufContractsRoundTrip()
    {
        LRequestMatchingAck ack = new LRequestMatchingAck { error = 0, tour_type = TourType.Sparing, matching_type = MatchingType.Optional, ramdomSeed = -7 };
        ack.membersA.Add(new PlayerInfoMatching { uid = "u1", name = "Ann", level = 3, confId = 2 });
        ack.membersB.Add(new PlayerInfoMatching { uid = "u2", name = "Bo", level = 1 });
        LRequestMatchingAck ack2 = RoundTrip(ack);
        Assert.Equal(TourType.Sparing, ack2.tour_type);
        Assert.Equal(MatchingType.Optional, ack2.matching_type);
        Assert.Equal(-7, ack2.ramdomSeed);
        Assert.Equal(new[] { "Ann", "Bo" }, new[] { ack2.membersA[0].name, ack2.membersB[0].name });
        Assert.Equal(2, ack2.membersA[0].confId);
        // confId was left unset on this member, so after the round trip it reads as not specified
        // rather than as zero.
        Assert.False(ack2.membersB[0].confIdSpecified);

        BattleObjNB obj = RoundTrip(new BattleObjNB { uid = 5, userName = "Ann", x = -12.5, y = 3.25, radian = 1.5f });
        Assert.Equal(new object[] { 5, "Ann", -12.5, 3.25, 1.5f }, new object[] { obj.uid, obj.userName, obj.x, obj.y, obj.radian });
        // hp was never set, so hpSpecified stays false after the round trip.
        Assert.False(obj.hpSpecified);

        com.telnomex.threePerson.netbean.UserNB user = new com.telnomex.threePerson.netbean.UserNB { uid = "u1", coin = 300, cur_hero_uid = "h2" };
        user.heros.Add(new com.telnomex.threePerson.netbean.HeroNB { uid = "h2", confId = 4 });
        com.telnomex.threePerson.netbean.UserNB user2 = RoundTrip(user);
        // coin is unsigned, hence 300u; the hero list also survives.
        Assert.Equal(300u, user2.coin);
        Assert.Equal(4, user2.heros[0].confId);
    }

    static T RoundTrip<T>(T value)
    {
        MemoryStream stream = new MemoryStream();
        Serializer.Serialize(stream, value);
        // The stream must be rewound first, or Deserialize would start reading at the end of the
        // written data.
        stream.Position = 0;
        return Serializer.Deserialize<T>(stream);
    }

    [Fact]
    public void RpcNetworkFramesBothWaysWithCallbacksOnTheMainThread()
    {
        HeadlessHost.Reset();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        RpcNetwork rpc = new RpcNetwork();
        List<string> events = new List<string>();
        // This is the test thread's id; receive callbacks record whether they ran on it.
        int mainThread = Environment.CurrentManagedThreadId;
        rpc.onConnectedDelegate = () => events.Add("connected");
        rpc.onRecieveDelegate = s => events.Add((Environment.CurrentManagedThreadId == mainThread ? "main " : "other ") + Encoding.UTF8.GetString(s.ToArray()));
        rpc.onDisconnectedDelegate = () => events.Add("disconnected");
        try
        {
            rpc.connect("127.0.0.1", port);
            // This frame is sent before the connection is confirmed, yet the peer must still read
            // it as the first frame.
            rpc.callRpc(Encoding.UTF8.GetBytes("sent while connecting"));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                NetworkStream net = peer.GetStream();
                Assert.Equal("sent while connecting", Encoding.UTF8.GetString(ReadFrame(net)));
                // connected only appears while frames are ticked, because the callbacks are
                // delivered on the main thread.
                Assert.True(Harness.TickUntil(() => events.Contains("connected"), 300));
                rpc.callRpc(new byte[0]);
                // An empty payload goes out as a zero length with nothing after it.
                Assert.Empty(ReadFrame(net));
                // Two replies, the first split inside its length.
                byte[] a = Frame("hello"), b = Frame("second reply");
                net.Write(a, 0, 2);
                net.Flush();
                // The pause lets the first two header bytes arrive alone, so the client must keep
                // a partial length until the rest comes.
                System.Threading.Thread.Sleep(20);
                net.Write(a, 2, a.Length - 2);
                net.Write(b, 0, b.Length);
                Assert.True(Harness.TickUntil(() => events.Count >= 3, 300));
            }
            // Leaving the using block closed the peer, and the client reports that as a
            // disconnect.
            Assert.True(Harness.TickUntil(() => events.Contains("disconnected"), 300));
            Assert.Equal(new[] { "connected", "main hello", "main second reply", "disconnected" }, events);

            // A refused connection ends with the disconnect callback too.
            events.Clear();
            listener.Stop();
            // With the listener stopped the connect is refused, and the only event is the
            // disconnect.
            rpc.connect("127.0.0.1", port);
            Assert.True(Harness.TickUntil(() => events.Count > 0, 300));
            Assert.Equal(new[] { "disconnected" }, events);
        }
        finally
        {
            // These calls run even when an assertion fails, so the socket and the port are
            // released.
            rpc.disconnect();
            listener.Stop();
        }
    }

    static byte[] Frame(string text)
    {
        byte[] payload = Encoding.UTF8.GetBytes(text), frame = new byte[4 + payload.Length];
        // A frame is a 4-byte big-endian payload length followed by the payload. "hello" gives 00
        // 00 00 05 and then 5 bytes.
        BinaryPrimitives.WriteInt32BigEndian(frame, payload.Length);
        payload.CopyTo(frame, 4);
        return frame;
    }

    static byte[] ReadFrame(NetworkStream net)
    {
        // A 5 s timeout makes a missing frame fail the test instead of blocking it.
        net.ReadTimeout = 5000;
        byte[] header = new byte[4];
        // ReadExactly keeps reading until every byte arrives, and throws if the stream ends first.
        net.ReadExactly(header, 0, 4);
        byte[] payload = new byte[BinaryPrimitives.ReadInt32BigEndian(header)];
        net.ReadExactly(payload, 0, payload.Length);
        return payload;
    }
}
