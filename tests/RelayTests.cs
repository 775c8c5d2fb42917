/*
 * Drives lockstep clients against a local center and relay server on loopback, and checks the wire
 * codecs those clients use. The constructor starts the server and points the static Config at its
 * center port. Join then gives each seat its own directory under a per-run temp folder, and Pump
 * updates the clients until a condition over client or server state holds. Dispose stops the
 * clients before the server and deletes the temp folder. RelayCodecTests packs and unpacks a
 * CSPkg, and runs the frame codec's Encode and Decode through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using cs_relay;
using libLockstep;
using Servers;
using tsf4g_tdr_csharp;
using Xunit;

/// <summary>
/// The lockstep client (LockstepSDK → center and relay connections → UDPSocket → FrameBuffer)
/// against the stand-in center and relay on loopback. Config is static, so these run one at a time.
/// </summary>
[Collection("Lockstep relay")]
public class RelayTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own server with fresh
    /// counters and drop settings.
    /// </summary>
    private readonly RelayServer server = new RelayServer();
    private readonly List<LockstepSDK> clients = new List<LockstepSDK>();
    /// <summary>
    /// A new Guid per instance keeps seat directories of different runs apart; Dispose deletes the
    /// whole folder.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "relay-tests-" + Guid.NewGuid().ToString("N"));
    private const uint Room = 7;

    public RelayTests()
    {
        server.Start();
        // Config is static, so every LockstepSDK made later in this test connects to this server's
        // center.
        Config.CENTER_SERVER_IP = "127.0.0.1";
        Config.CENTER_SERVER_PORT = server.CenterPort;
    }

    public void Dispose()
    {
        foreach (LockstepSDK sdk in clients)
        {
            sdk.Stop();
        }
        server.Stop();
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
    }

    private LockstepSDK Join(byte seat, int seats)
    {
        // Each seat writes under its own directory, and the trailing separator makes the path a
        // folder prefix.
        LockstepSDK sdk = new LockstepSDK(Path.Combine(dir, "seat" + seat) + Path.DirectorySeparatorChar);
        // Discards the SDK's log lines.
        sdk.Logger.Output = line => { };
        // The player list is 1..seats as uints, so Join(0, 1) passes [1]. The client is recorded
        // so that Dispose stops it.
        sdk.Start(Room, seat, Enumerable.Range(1, seats).Select(i => (uint)i).ToList(), false);
        clients.Add(sdk);
        return sdk;
    }

    /// <summary>Updates the clients (each sending its input, if any) until done() holds.</summary>
    private void Pump(Func<bool> done, params byte[][] inputs)
    {
        // There is a 15 s wall-clock budget. Each round updates every client once with a 0.005 s
        // step, then sleeps 5 ms so the network side can make progress between rounds.
        DateTime end = DateTime.Now.AddSeconds(15);
        while (DateTime.Now < end)
        {
            for (int i = 0; i < clients.Count; i++)
            {
                clients[i].Update(0.005);
                // Client i sends inputs[i] in every round; clients past the end of inputs only
                // update.
                if (i < inputs.Length)
                {
                    clients[i].SendInput(inputs[i]);
                }
            }
            // done is checked after every client has updated, so it sees that round's results.
            if (done())
            {
                return;
            }
            Thread.Sleep(5);
        }
        Assert.Fail("timed out");
    }

    private static bool Carries(CSFrame frame, int seat, byte[] input)
    {
        // astInput is indexed by seat. A match needs the same byte count and equal leading bytes;
        // bytes past the count in szByte are ignored.
        CSInput i = frame.astInput[seat];
        return i.bByteCount == input.Length && i.szByte.Take(input.Length).SequenceEqual(input);
    }

    [Fact]
    public void RelayIsSelectedAndLoggedIn_LogoutEndsTheSession()
    {
        LockstepSDK sdk = Join(0, 1);
        Pump(() => sdk.Status == LockstepSDK.eStatus.Running);
        Assert.True(server.IsLoggedIn(Room, 0));
        Assert.Equal(server.RelayPort, sdk.RelayAddr.wRelayPort);

        sdk.Logout();
        Pump(() => server.IsRoomOver(Room));
        Assert.False(server.IsLoggedIn(Room, 0));
        Assert.Equal(LockstepSDK.eStatus.Finished, sdk.Status);
    }

    [Fact]
    public void FrameDroppedOnceIsRecoveredByResend()
    {
        // The server loses frame 40 once, so the client must notice the gap and have the frame
        // resent.
        server.DropFrameOnce(40);
        LockstepSDK sdk = Join(0, 1);
        List<uint> got = new List<uint>();
        Pump(() =>
        {
            CSFrame f = sdk.UpdateLockstep();
            if (f != null) got.Add(f.dwFrameNo);
            // Waiting until frame 45 makes sure several frames after the dropped one have arrived.
            return got.Count > 0 && got.Last() >= 45;
        });
        Assert.Equal(1, server.DroppedFrames);
        // The frames came out as 0, 1, 2, ... with no gap or repeat, so frame 40 was delivered in
        // order after the resend.
        Assert.Equal(Enumerable.Range(0, got.Count).Select(i => (uint)i), got);
    }

    [Fact]
    public void UncompressedFramesAreRead()
    {
        server.Compress = false;
        byte[] input = { 7, 8, 9 };
        LockstepSDK sdk = Join(0, 1);
        List<uint> got = new List<uint>();
        Pump(() =>
        {
            CSFrame f = sdk.UpdateLockstep();
            if (f != null) got.Add(f.dwFrameNo);
            // Stops at the first frame carrying seat 0's input, which Pump sends from this client
            // in every round.
            return f != null && Carries(f, 0, input);
        }, input);
        Assert.Equal(Enumerable.Range(0, got.Count).Select(i => (uint)i), got);
    }
}

/// <summary>The relay wire codecs: CSPkg (head, body by bCmd, wLength) and FrameDecoder's nibble format.</summary>
public class RelayCodecTests
{
    [Fact]
    public void CSPkgPacksHeadAndBodyAndUnpacks()
    {
        CSPkg pkg = new CSPkg();
        pkg.stHead.stRoomID.nProject = 1;
        pkg.stHead.stRoomID.dwID = 0x01020304;
        pkg.stHead.bSeatIdx = 2;
        pkg.stHead.dwSeqNo = 99;
        pkg.stHead.bCmd = (byte)CS_PKG_CMD.CS_CMD_INPUT_NTF;
        pkg.stBody.stCSInputNtf = new CSInputNtf();
        pkg.stBody.stCSInputNtf.stCSInput.bByteCount = 3;
        pkg.stBody.stCSInputNtf.stCSInput.szByte = new byte[] { 6, 0, 255 };
        byte[] buf = new byte[1024];
        int used = 0;
        // pack advances used by the bytes it writes. wLength is never set here, yet the unpacked
        // head reports 20, so pack fills the length in.
        Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, pkg.pack(ref buf, buf.Length, ref used, CSPkg.CURRVERSION));
        // head 15 bytes (length, room 2+4, seat, check, seq 4, cmd), input 1+3 bytes, event count 1
        Assert.Equal(20, used);
        Assert.Equal(new byte[] { 0, 20, 0, 1, 1, 2, 3, 4, 2, 0, 0, 0, 0, 99, 100 }, buf.Take(15));

        CSPkg back = new CSPkg();
        int read = 0;
        // unpack is given exactly the used bytes and must consume all 20 of them.
        Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, back.unpack(ref buf, used, ref read, CSPkg.CURRVERSION));
        Assert.Equal(20, read);
        Assert.Equal(20, back.stHead.wLength);
        Assert.Equal(0x01020304u, back.stHead.stRoomID.dwID);
        Assert.Equal(99u, back.stHead.dwSeqNo);
        Assert.Equal(new byte[] { 6, 0, 255 }, back.stBody.stCSInputNtf.stCSInput.szByte.Take(3));
    }

    [Fact]
    public void FrameDecoderDecodesItsNibbleFormat()
    {
        // The type is looked up by name, so a rename leaves codec null and the test fails with a
        // null reference.
        Type codec = typeof(FrameBuffer).Assembly.GetType("libLockstep.FrameDecoder");
        Func<byte[], byte[]> encode = data =>
        {
            // The output buffer is twice the input length plus two; Encode returns how many bytes
            // it filled.
            byte[] outBuf = new byte[data.Length * 2 + 2];
            int n = (int)codec.GetMethod("Encode").Invoke(null, new object[] { data, data.Length, outBuf });
            return outBuf.Take(n).ToArray();
        };
        Func<byte[], byte[]> decode = data =>
        {
            byte[] outBuf = new byte[1024];
            // Decode takes the source, offset 0 and a length, and returns the decoded count. 1024
            // bytes covers the longest random input of 199 bytes.
            int n = (int)codec.GetMethod("Decode").Invoke(null, new object[] { data, 0, data.Length, outBuf });
            return outBuf.Take(n).ToArray();
        };
        // 3 zeros = F1, 5 = 5, 20 = C8, 40 = DC, 200 = EC8
        byte[] plain = { 0, 0, 0, 5, 20, 40, 200 };
        byte[] packed = { 0xF1, 0x5C, 0x8D, 0xCE, 0xC8 };
        Assert.Equal(packed, encode(plain));
        Assert.Equal(plain, decode(packed));
        // A fixed seed keeps the 2000 cases the same on every run. About one byte in three is
        // random and the rest are zeros, so runs of zeros are common.
        Random rnd = new Random(1);
        for (int i = 0; i < 2000; i++)
        {
            byte[] data = Enumerable.Range(0, rnd.Next(1, 200)).Select(_ => (byte)(rnd.Next(3) == 0 ? rnd.Next(256) : 0)).ToArray();
            Assert.Equal(data, decode(encode(data)));
        }
    }
}
