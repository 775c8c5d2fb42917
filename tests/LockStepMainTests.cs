/*
 * Runs LockStepMain clients against a RelayServer that each test starts on loopback. It checks
 * three things: inputs of two seats come back in every client's frame callback in seat order, a
 * client finishes at the match time, and FORCE_QUIT followed by Shutdown finishes a client and
 * logs it out of the server. The constructor points Data.Battle_Ip and Data.Battle_Port at the
 * server's center port and clears FORCE_QUIT. Join creates and starts one client per seat and
 * records it in mains. Pump steps every client until a condition holds. Dispose shuts each client
 * down, stops the server and clears FORCE_QUIT again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FixedMath;
using Servers;
using Xunit;

/// <summary>
/// LockStepMain (→ LockstepSDK → center and relay connections) against the stand-in center and
/// relay on loopback, joined through Data.Battle_Ip/Battle_Port. Config and LockStepMain's flags
/// are static, so these share RelayTests' collection.
/// </summary>
[Collection("Lockstep relay")]
public class LockStepMainTests : IDisposable
{
    /// <summary>
    /// Every client in a test joins this room, and the server is queried about it by this id.
    /// </summary>
    private const uint Room = 11;
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own server and its own
    /// list of clients.
    /// </summary>
    private readonly RelayServer server = new RelayServer();
    private readonly List<LockStepMain> mains = new List<LockStepMain>();

    public LockStepMainTests()
    {
        server.Start();
        Data.Battle_Ip = "127.0.0.1";
        Data.Battle_Port = server.CenterPort;
        LockStepMain.FORCE_QUIT = false;
    }

    public void Dispose()
    {
        foreach (LockStepMain m in mains)
        {
            m.Shutdown();
        }
        server.Stop();
        LockStepMain.FORCE_QUIT = false;
    }

    /// <summary>One seat's client: each player's game has its own LockStepMain.</summary>
    private LockStepMain Join(uint seat, int seats, uint winTime, List<ioGameSimpleCommand[]> frames, List<int> frameNos)
    {
        LockStepMain m = new LockStepMain();
        m.Init();
        // The seat list is 0..seats-1, so seats = 2 gives {0, 1}.
        m.initialize(seat, Room, Enumerable.Range(0, seats).Select(i => (uint)i).ToList(), winTime, DateTime.Now);
        // Every delivered frame must carry FRAME_DELTA. FrameIndex is recorded at each callback so
        // that AssertConsecutive can catch skipped or repeated frames.
        m.setCallback((delta, cmds) =>
        {
            Assert.Equal(LockStepMain.FRAME_DELTA, delta);
            frames.Add(cmds);
            frameNos.Add(m.FrameIndex);
        }, null);
        m.doStart();
        // Right after doStart the client is only Connecting; AllReady comes later, during Pump's
        // doUpdate calls.
        Assert.Equal(LockStepMain.eStatus.Connecting, m.Status);
        mains.Add(m);
        return m;
    }

    /// <summary>Runs every client's frame (input sent once AllReady, as GameModeLockStep does) until done().</summary>
    private void Pump(Func<bool> done, params byte[][] inputs)
    {
        // The limit is 20 seconds of wall-clock time rather than a frame count, because progress
        // depends on replies over the socket.
        DateTime end = DateTime.Now.AddSeconds(20);
        while (DateTime.Now < end)
        {
            for (int i = 0; i < mains.Count; i++)
            {
                // Client i sends inputs[i] on every round while it is AllReady; clients beyond
                // inputs.Length send nothing.
                if (i < inputs.Length && mains[i].Status == LockStepMain.eStatus.AllReady)
                {
                    mains[i].sendInput(inputs[i]);
                }
                mains[i].doUpdate();
            }
            if (done())
            {
                return;
            }
            // The 5 ms pause between rounds lets relay replies arrive.
            Thread.Sleep(5);
        }
        Assert.Fail("timed out");
    }

    private static ioGameSimpleCommand Decoded(byte[] bytes)
    {
        ioGameSimpleCommand c = new ioGameSimpleCommand();
        c.DeSerialize(bytes);
        return c;
    }

    private static bool Same(ioGameSimpleCommand a, ioGameSimpleCommand b)
    {
        return a.mType == b.mType && a.mS0 == b.mS0 && a.mS1 == b.mS1 && a.mMove == b.mMove;
    }

    private static void AssertConsecutive(List<int> frameNos)
    {
        for (int i = 1; i < frameNos.Count; i++)
        {
            Assert.Equal(frameNos[i - 1] + 1, frameNos[i]);
        }
    }

    [Fact]
    public void InputsOfTwoSeatsReachWorldUpdateInSeatOrder()
    {
        byte[] in0 = new ioGameSimpleCommand(new Vector2F(Fix32.One, Fix32.Zero), true, false).Serialize();
        byte[] in1 = new ioGameSimpleCommand(new Vector2F(Fix32.Zero, -Fix32.One), false, true).Serialize();
        // The expected commands are decoded from the very bytes that are sent, so any loss in
        // packing affects both sides alike.
        ioGameSimpleCommand want0 = Decoded(in0), want1 = Decoded(in1);
        List<ioGameSimpleCommand[]> framesA = new List<ioGameSimpleCommand[]>(), framesB = new List<ioGameSimpleCommand[]>();
        List<int> nosA = new List<int>(), nosB = new List<int>();
        LockStepMain a = Join(0, 2, 0, framesA, nosA);
        LockStepMain b = Join(1, 2, 0, framesB, nosB);
        // A frame carries both inputs when it has two commands, with seat 0's first and seat 1's
        // second.
        Func<List<ioGameSimpleCommand[]>, bool> carries = frames => frames.Any(c => c.Length == 2 && Same(c[0], want0) && Same(c[1], want1));

        Pump(() => carries(framesA) && carries(framesB), in0, in1);

        Assert.Equal(LockStepMain.eStatus.AllReady, a.Status);
        Assert.Equal(LockStepMain.eStatus.AllReady, b.Status);
        Assert.Equal(ioGameSimpleCommand.EType.Operate, framesA.Last()[0].mType);
        Assert.True(framesA.Last()[0].mS0 && framesA.Last()[1].mS1);
        // Frames start at number 0, and the last one recorded must equal FrameIndex once pumping
        // stops.
        Assert.Equal(0, nosA[0]);
        AssertConsecutive(nosA);
        AssertConsecutive(nosB);
        Assert.Equal(nosA.Last(), a.FrameIndex);
        Assert.True(a.FrameIndex > 0);
        Assert.True(a.GameElapsedTime > 0);
    }

    [Fact]
    public void StatusIsFinishedAtTheMatchTime()
    {
        // winTime is in 1/15 s: 15 is one second, 30 frames.
        List<ioGameSimpleCommand[]> frames = new List<ioGameSimpleCommand[]>();
        List<int> nos = new List<int>();
        LockStepMain m = Join(0, 1, 15, frames, nos);

        Pump(() => m.Status == LockStepMain.eStatus.Finished);

        // Frames 0 through 30 are delivered, which makes 31 callbacks; the server still doesn't
        // count the room as over when only the client has finished.
        Assert.Equal(30, m.FrameIndex);
        Assert.Equal(31, frames.Count);
        Assert.False(server.IsRoomOver(Room));
    }

    [Fact]
    public void ForceQuitLogsOutAndShutdownEnds()
    {
        List<ioGameSimpleCommand[]> frames = new List<ioGameSimpleCommand[]>();
        List<int> nos = new List<int>();
        LockStepMain m = Join(0, 1, 0, frames, nos);
        Pump(() => m.Status == LockStepMain.eStatus.AllReady && frames.Count > 0);

        LockStepMain.FORCE_QUIT = true;
        // A single doUpdate after setting the flag reaches Finished, and a further doUpdate
        // delivers no more frames.
        m.doUpdate();
        Assert.Equal(LockStepMain.eStatus.Finished, m.Status);
        int stepped = frames.Count;
        m.doUpdate();
        Assert.Equal(stepped, frames.Count);
        m.Shutdown();

        // The logout reaches the server asynchronously after Shutdown, so the test polls for up to
        // 5 seconds.
        DateTime end = DateTime.Now.AddSeconds(5);
        while (server.IsLoggedIn(Room, 0) && DateTime.Now < end)
        {
            Thread.Sleep(10);
        }
        Assert.False(server.IsLoggedIn(Room, 0));
    }
}
