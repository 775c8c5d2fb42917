/*
 * Receives relay packets carrying batches of lockstep frames, decodes them, and keeps them in a
 * buffer sorted by frame number so the game can take them strictly in order. Input splits a packet
 * into length-prefixed frame bodies. InputFrame files each frame and inserts empty placeholders
 * for any skipped frame numbers, and SaveFrame appends frames in sequence to a file that
 * LoadSavedFrames opens or restores. Output hands the lowest-numbered frame to the caller only in
 * Normal status and while the head of the buffer holds received frames; Normal is reached once
 * that head run has grown to the recommended stock. FetchResendRequests turns placeholders whose
 * timeout has passed into ranged resend requests, and RefreshBufferStat recomputes the stock and
 * segment snapshot after every input and output; with disk buffering on, LoadSavedFrames has to
 * run before the first Input, since it opens the stream SaveFrame writes to.
 */
using cs_relay;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using tsf4g_tdr_csharp;
using UnityEngine;

namespace libLockstep
{
    /// <summary>
    /// lockstep同步缓存模块
    /// 按帧号有序缓存收到的帧，对缺失的帧发起重传请求，保序后再输出给游戏。
    /// </summary>
    public class FrameBuffer
    {
        /// <summary>
        /// Buffer entry: a placeholder for a missing frame has a null frame and a non-zero
        /// resendTime, in DateTime ticks, at which it is next due for a resend request, while a
        /// received frame has resendTime 0. resendCount carries over when a placeholder is replaced
        /// by the real frame, so Output can report how many requests it took.
        /// </summary>
        private struct FrameWrap
        {
            public CSFrame frame;

            //zero: good frame, no need to resend, the other: missing frame waiting for resend
            public long resendTime;
            public ushort resendCount;
            public bool Good
            {
                get
                {
                    return frame != null && resendTime == 0;
                }
            }
        }

        /// <summary>
        /// Buffering holds Output back until the head stock reaches stockSizeRecommend; Normal lets
        /// Output release frames until the stock runs out, which drops it back to Buffering.
        /// </summary>
        private enum eStatus
        {
            Buffering,
            Normal
        }

        public delegate void Delegate_GoodFrameReceived(CSFrame frame, long recvTime);
        private LockstepSDK sdk;
        //status
        private eStatus status;
        /// <summary>
        /// Counts frames that arrived for the first time or filled a placeholder; a repeat of a
        /// frame already held as good does not add to it, whereas totalRecvedFrames counts every
        /// decoded frame, repeats and already-output frames included.
        /// </summary>
        private int effectiveFrames;
        private int totalRecvedFrames;
        /// <summary>
        /// Called from InputFrame for each frame that directly follows the highest received number,
        /// before it is stored; it is called directly, so it has to be assigned before the first
        /// Input.
        /// </summary>
        public Delegate_GoodFrameReceived OnGoodFrameReceived;
        /// <summary>
        /// Tick of the last Input; starting at long.MaxValue keeps the elapsed time in
        /// FetchResendRequests negative, so no forced resend is sent before the first frame arrives
        /// or a caller sets it.
        /// </summary>
        private long lastReceiveTimeForForceResend = long.MaxValue;
        /// <summary>
        /// latest frame number this peer received from relay. will be updated immediately when a frame inputed
        /// </summary>
        private int latestRecvedFrameNo = -1;
        /// <summary>
        /// latest frame number this peer output from buffer to game. will be updated immediately when a frame outputed
        /// </summary>
        private int latestFetchedFrameNo = -1;
        /// <summary>
        /// Sequencing buffer for all frames both good and not-good;
        /// 按序缓存模块，有序地存储所有好的（连续的）和不好的（不连续的、带有空洞/缺少帧的），以待重传。
        /// </summary>
        private SortedDictionary<uint, FrameWrap> buffer = new SortedDictionary<uint, FrameWrap>();
        /// <summary>
        /// Scratch map for FetchResendRequests: updated placeholders are collected here and written
        /// back after the enumeration of buffer ends, because a SortedDictionary cannot be changed
        /// while it is being enumerated.
        /// </summary>
        private Dictionary<uint, FrameWrap> bufferModifier = new Dictionary<uint, FrameWrap>();
        public int LatestRecvedFrameNo
        {
            get
            {
                return latestRecvedFrameNo;
            }
        }
        public int EffectiveFrames
        {
            get
            {
                return effectiveFrames;
            }
        }
        public int TotalRecvedFrames
        {
            get
            {
                return totalRecvedFrames;
            }
        }

        #region save and load buffer
        /// <summary>
        /// frame buffer file path
        /// </summary>
        private string bufferFileName;
        /// <summary>
        /// Stream for saving frame buffer
        /// </summary>
        private FileStream bufferStream;
        /// <summary>
        /// frames waitting to be saved
        /// 有序地存储正在等待被（写入文件系统）保存的帧
        /// </summary>
        private SortedDictionary<uint, CSFrame> savingFrames = new SortedDictionary<uint, CSFrame>();
        /// <summary>
        /// latest frame number saved to file buffer
        /// 最新（记录）被保存至文件缓存的帧号
        /// </summary>
        private int lastSavedFrameNo = -1;
        /// <summary>
        /// saving file callback result
        /// 正在保存文件\缓存
        /// </summary>
        private IAsyncResult SaveAsyncResult;
        /// <summary>
        /// delegate for saving file callback
        /// 需要保存文件\缓存的情况下，调用此地址的回调方法
        /// </summary>
        private AsyncCallback SaveFrameCallback;
        #endregion

        /// <summary>
        /// Shared scratch for one frame body: decompressed output is capped at its 1024 bytes,
        /// since Decode returns -1 beyond that, and uncompressed bodies are copied into it as well,
        /// so they must also fit in 1024 bytes.
        /// </summary>
        private byte[] decodeBuffer = new byte[1024];
        /// <summary>
        /// buffer resend request frame number
        /// 缓存重传请求的帧的编号
        /// </summary>
        private List<ResendRequest> resendRequestBuffer = new List<ResendRequest>();
        /// <summary>
        /// 帧间隔队列
        /// </summary>
        private List<long> deltaIntervals = new List<long>();
        /// <summary>
        /// 缓存库存空间；缓存大小，单位是帧数
        /// </summary>
        private ushort stockSize;
        /// <summary>
        /// 建议的缓存库存空间
        /// </summary>
        private ushort stockSizeRecommend = Config.MIN_FRAME_BUFFER_SIZE;
        /// <summary>
        /// StockSizeRecommend: recommended frame number to keep in buffer.
        /// StockSize: frame numbers which is valid(good) in the buffer.
        /// this value is computed by stockSize/stockSizeRecommend
        /// perfect 1, no good frame in buffer 0, need a speeding up between 0 and 1, need a slow down >1.
        /// </summary>
        public ushort StockSizeRecommend
        {
            get { return stockSizeRecommend; }
        }
        public ushort StockSize
        {
            get
            {
                return stockSize;
            }
        }
        /// <summary>
        /// Example: stock 3 with a recommendation of 6 gives 0.5; a recommendation of 0 reports 1.0
        /// instead of dividing by zero.
        /// </summary>
        public double StockRatio
        {
            get
            {
                if(stockSizeRecommend > 0)
                {
                    return (double)stockSize / stockSizeRecommend;
                }
                return 1.0;
            }
        }

        /// <summary>
        /// 缓冲区数据的快照包装器
        /// </summary>
        private BufferSnapshotWrap bufferSnapshot = new BufferSnapshotWrap();
        public BufferSnapshotWrap BufferSnapshot
        {
            get { return bufferSnapshot; }
        }
        /// <summary>
        /// Example: stock 2 with frames 5 to 6 received, 7 to 8 missing and 9 received gives
        /// BufferState[stock:2]:[*5-6*][ 7-8 ][*9-9*].
        /// </summary>
        public string BufferSnapshotStr
        {
            get
            {
                StringBuilder stateStr = new StringBuilder("BufferState[stock:");
                stateStr.Append(stockSize);
                stateStr.Append("]:");
                for(int i = 0; i < bufferSnapshot.segments.Count; i++)
                {
                    bufferSnapshot.segments[i].ToString(stateStr);
                }
                return stateStr.ToString();
            }
        }

        /// <summary>
        /// Resend timeout in DateTime ticks of 100 ns, so the default of 1,000,000 is 0.1 second;
        /// values passed to RTO are in the same unit, as they are added to DateTime.Now.Ticks.
        /// </summary>
        private long rto = 1000000;
        public long RTO
        {
            set
            {
                rto = value;
            }
        }
        /// <summary>
        /// Last non-empty input per input slot, used by Output when repeatStateInput is set; the
        /// constructor makes 100 slots of 16 bytes, so a frame's input index and byte count must
        /// stay within those sizes.
        /// </summary>
        private struct StateInput
        {
            public byte bByteCount;
            public byte[] szByte;
        }
        /// <summary>
        /// 状态输入备用区
        /// </summary>
        private StateInput[] stateInputBuff;

        /// <summary>
        /// 帧缓存
        /// </summary>
        /// <param name="sdk"></param>
        /// <param name="bufferPath"></param>
        public FrameBuffer(LockstepSDK sdk, string bufferPath)
        {
            // The directory is only created when disk buffering is on; bufferFileName is built by
            // plain concatenation, so bufferPath needs a trailing separator for the file to land
            // inside it.
            if (Config.ENABLE_BUFFERING)
            {
                if (!Directory.Exists(bufferPath))
                {
                    Directory.CreateDirectory(bufferPath);
                }
            }
            this.sdk = sdk;
            bufferFileName = bufferPath + "frame_buffer.bin";
            SaveFrameCallback = new AsyncCallback(OnSaveFrameCompletion);
            stateInputBuff = new StateInput[100];
            for(int i = 0; i < 100; i++)
            {
                stateInputBuff[i].bByteCount = 0;
                stateInputBuff[i].szByte = new byte[16];
            }
        }
        /// <summary>
        /// 16 KiB scratch into which SaveFrame packs each batch of consecutive frames before one
        /// asynchronous write; it is only refilled after the previous write has completed.
        /// </summary>
        private byte[] framePackBuffer = new byte[2 * 1024 * 8];
        private List<CSFrame> inputFrames = new List<CSFrame>();

        public long LastReceiveTimeForForceResend
        {
            set
            {
                lastReceiveTimeForForceResend = value;
            }
        }

        #region reset buffer 
        /// <summary>
        /// Closes the save stream opened by LoadSavedFrames; frames still waiting in savingFrames
        /// are not written.
        /// </summary>
        public void Shutdown()
        {
            if(bufferStream != null)
            {
                bufferStream.Close();
            }
        }
        /// <summary>
        /// 收到一包帧序列
        /// 输入帧到帧缓存
        /// </summary>
        /// <param name="ntf"></param>
        /// <param name="recvTime"></param>
        public void Input(CSFrameBufNtf ntf, long recvTime)
        {
            // inputFrames is reused and cleared per packet; InputFrame and SaveFrame both receive
            // the same decoded frames, and SaveFrame filters out already-saved numbers itself.
            inputFrames.Clear();
            //read frame sequence from received buffer
            int offset = 0;
            // Each entry is a two-byte header, low length byte then high length byte whose top bit
            // flags a compressed body, followed by that many body bytes; parsing stops at the
            // first header or body that would run past wCSFrameBufCount, and bodies that fail to
            // decode are skipped.
            while(offset < ntf.wCSFrameBufCount)
            {
                //read len of this frame buffer, at least one additional byte for one frame buffer
                //判断帧序列包中是否已经装不下一个包的长度，
                if (offset + 2 > ntf.wCSFrameBufCount)
                {
                    //ntf buffer ends, break this reading loop
                    break;
                }
                //读包长度及压缩标记
                byte lenLow = ntf.szCSFrameBuf[offset++];
                byte lenHigh = ntf.szCSFrameBuf[offset++];
                bool isCompress = false;
                if (lenHigh >= 0x80)
                {
                    lenHigh -= 0x80;
                    isCompress = true;
                }
                // Example: header bytes 0x10 then 0x81 clear the flag to give a high byte of 0x01,
                // so the body is compressed and 0x0110 = 272 bytes long; lengths range up to
                // 0x7FFF.
                int len = (lenHigh << 8) + lenLow;
                //read body of this frame buffer
                //判断帧序列包内包体中是否已经装不下一帧的包体
                if (offset + len > ntf.wCSFrameBufCount)
                {
                    //ntf buffer ends, break this reading loop
                    break;
                }
                CSFrame frame = DecodeFrameBuff(ntf.szCSFrameBuf, offset, len, isCompress);
                if(frame != null)
                {
                    inputFrames.Add(frame);
                }
                offset += len;
            }

            //input frames and save
            InputFrame(inputFrames, recvTime);
            SaveFrame(inputFrames);
        }
        /// <summary>
        /// Returns null, after logging, for an empty body, a failed decompression or an unpack
        /// error; a compressed body is first expanded into decodeBuffer by FrameDecoder.Decode,
        /// whose end argument is the exclusive byte offset frameOffset + frameLen.
        /// </summary>
        private CSFrame DecodeFrameBuff(byte[] szFrame, int frameOffset, int frameLen, bool isCompress)
        {
            if(frameLen > 0)
            {
                if (isCompress)
                {
                    //decompress
                    int outCount = FrameDecoder.Decode(szFrame, frameOffset, frameOffset + frameLen, decodeBuffer);
                    // Decode returns -1 when the output would overflow decodeBuffer and 0 when it
                    // produced nothing; both count as failure.
                    if (outCount > 0)
                    {
                        //decode frame
                        int decodeStart = 0;
                        CSFrame frame = new CSFrame();
                        TdrError.ErrorType unpackRet = frame.unpack(ref decodeBuffer, outCount, ref decodeStart, (uint)MetaLib.getVersion());
                        if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            sdk.Logger.LogError("compress frame unpack error: " + unpackRet);
                            return null;
                        }
                        else
                        {
                            return frame;
                        }
                    }
                    else
                    {
                        sdk.Logger.LogError("frame buffer decode failed");
                        return null;
                    }
                }
                else
                {
                    CSFrame frame = new CSFrame();
                    //unpack frame from its offset
                    int szFrameStart = 0;
                    // Copying to offset 0 lets both branches unpack from the start of
                    // decodeBuffer.
                    Array.Copy(szFrame, frameOffset, decodeBuffer, 0, frameLen);
                    TdrError.ErrorType unpackRet = frame.unpack(ref decodeBuffer, frameLen, ref szFrameStart, (uint)MetaLib.getVersion());
                    if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        sdk.Logger.LogError("frame unpack error: " + unpackRet);
                        return null;
                    }
                    else
                    {
                        return frame;
                    }
                }
            }
            else
            {
                sdk.Logger.LogError("frame buffer decode failed");
                return null;
            }
        }

        private void InputFrame(List<CSFrame> frames, long recvTime)
        {
            long now = DateTime.Now.Ticks;
            lastReceiveTimeForForceResend = now;
            for (int i = 0; i < frames.Count; i++)
            {
                //see if the frame is already outputed
                CSFrame frame = frames[i];
                if (Config.ENABLE_DEBUG)
                {
                    sdk.Logger.LogDebug("frame buffer input: frameNumber=" + frame.dwFrameNo);
                    string visualStr = string.Empty;
                    frame.visualize(ref visualStr, 0, '\t');
                    sdk.Logger.LogDebug("input frame:" + visualStr);  
                }
                // Frames already handed to the game are ignored; the uint/int comparison is done
                // in long, so with latestFetchedFrameNo at -1 nothing is skipped before the first
                // Output.
                if (frame.dwFrameNo <= latestFetchedFrameNo)
                {
                    continue;
                }
                FrameWrap wrap = new FrameWrap();
                    //包装后的帧.
                //if good, record it, else fill missing frames in the gap into resend list
                if (frame.dwFrameNo == latestRecvedFrameNo + 1 || (frame.dwFrameNo == 0 && latestRecvedFrameNo == 0))
                {
                    // A frame directly following the highest received number is reported at once;
                    // with latestRecvedFrameNo at -1 this is frame 0.
                    OnGoodFrameReceived(frame, recvTime);
                }
                else if (frame.dwFrameNo > latestRecvedFrameNo + 1)
                {
                    //found gap, fill resend list & input "bad" empty frames to ordering-buffer
                    uint start = (uint)(latestRecvedFrameNo + 1);
                    // Example: highest received 4 and frame 8 arriving create placeholders 5, 6
                    // and 7, each due at now + rto with resendCount 1; frame 8 itself is then
                    // stored below as good.
                    uint end = frame.dwFrameNo - 1;
                    //set timeout for resending those frames
                    long resendTime = now + rto;
                    for (uint j = start; j <= end; j++)
                    {
                        FrameWrap badWrap = new FrameWrap();
                        badWrap.frame = null;
                        badWrap.resendTime = resendTime;
                        badWrap.resendCount++;
                        buffer[j] = badWrap;
                    }
                }
                wrap.frame = frame;
                wrap.resendTime = 0;
                // A late frame landing on a placeholder keeps the placeholder's resendCount and
                // counts as effective; a repeat of a good frame replaces it without being counted
                // again.
                if (buffer.ContainsKey(frame.dwFrameNo))
                {
                    //keep resend count
                    FrameWrap oldWrap = buffer[frame.dwFrameNo];
                    wrap.resendCount = oldWrap.resendCount;
                    if (!oldWrap.Good)
                    {
                        effectiveFrames++;
                    }
                }
                else
                {
                    //frame not yet in the buffer
                    effectiveFrames++;
                }
                buffer[frame.dwFrameNo] = wrap;
                //refresh latest
                if (frame.dwFrameNo > latestRecvedFrameNo)
                {
                    latestRecvedFrameNo = (int)frame.dwFrameNo;
                }
            }
            totalRecvedFrames += frames.Count;
            RefreshBufferStat();
            // Buffering ends once the good run at the head reaches the recommendation; the switch
            // back happens only in Output.
            if (status == eStatus.Buffering)
            {
                if (stockSize >= stockSizeRecommend)
                {
                    status = eStatus.Normal;
                }
            }
        }
        #endregion

        #region output & log
        /// <summary>
        /// 输出包
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="resendCount"></param>
        public void Output(out CSFrame frame, out ushort resendCount, bool repeatStateInput = false)
        {
            // stockSize > 0 means the head entry is a good frame, so the first value below has a
            // non-null frame; otherwise the caller gets null and status stays or falls back to
            // Buffering until InputFrame refills the stock to stockSizeRecommend.
            if (status == eStatus.Normal && stockSize > 0)
            {
                if (buffer.Count > 0)
                {
                    //Sequence already guaranteed by buffer ordered by frame NO.
                    //get first good frame with frame NO
                    frame = buffer.Values.First().frame;
                    // With repeatStateInput, an input slot with byte count 0 takes that slot's
                    // last non-empty bytes, and a non-empty slot replaces the stored bytes; for
                    // example, slot 2 sending bytes in frame 10 and nothing in frames 11 and 12
                    // yields frame 10's bytes for all three.
                    if (repeatStateInput)
                    {
                        for (int i = 0; i < frame.bInputCount; i++)
                        {
                            CSInput input = frame.astInput[i];
                            if (input.bByteCount != 0)
                            {
                                //save state input
                                stateInputBuff[i].bByteCount = input.bByteCount;
                                Array.Copy(input.szByte, stateInputBuff[i].szByte, input.bByteCount);
                            }
                            else
                            {
                                //repeat state input until new incoming input
                                input.bByteCount = stateInputBuff[i].bByteCount;
                                input.szByte = new byte[input.bByteCount]; 
                                Array.Copy(stateInputBuff[i].szByte, input.szByte, stateInputBuff[i].bByteCount);
                            }
                        }
                    }
                    resendCount = buffer.Values.First().resendCount;
                    //frame as previous frame 当前帧成为前一帧
                    latestFetchedFrameNo = (int)frame.dwFrameNo;
                    //remove from the buffer
                    buffer.Remove(buffer.Keys.First());
                    // The head was the first good frame, so the stock shrinks by one;
                    // RefreshBufferStat below recomputes it anyway.
                    stockSize--;

                    if (Config.ENABLE_DEBUG)
                    {
                        string visualStr = string.Empty;
                        frame.visualize(ref visualStr, 0, '\t');
                        sdk.Logger.LogDebug("output frame:" + visualStr);
                    }
                }
                else
                {
                    frame = null;
                    resendCount = 0;
                    status = eStatus.Buffering;
                }
            }
            else
            {
                frame = null;
                resendCount = 0;
                status = eStatus.Buffering;
            }
            RefreshBufferStat();
        }
        /// <summary>
        /// Queues frames newer than lastSavedFrameNo, then, if no write is in flight, packs the run
        /// that continues directly from lastSavedFrameNo and starts one asynchronous write.
        /// Example: last saved 9 and queued 10, 11 and 13 pack 10 and 11, lastSavedFrameNo becomes
        /// 11, and 13 waits until a later Input supplies 12. It writes to bufferStream, which
        /// LoadSavedFrames opens.
        /// </summary>
        private void SaveFrame(List<CSFrame> frames)
        {
            if (Config.ENABLE_BUFFERING)
            {
                //save frame to disk buffer
                for (int i = 0; i < frames.Count; ++i)
                {
                    CSFrame sFrame = frames[i];
                    if (sFrame.dwFrameNo > lastSavedFrameNo)
                    {
                        savingFrames[sFrame.dwFrameNo] = sFrame;
                    }
                }
                if (savingFrames.Count > 0)
                {
                    if (SaveAsyncResult == null || SaveAsyncResult.IsCompleted)
                    {
                        TdrWriteBuf writeBuf = new TdrWriteBuf(ref framePackBuffer, framePackBuffer.Length);
                        while (savingFrames.Count > 0 && savingFrames.Keys.First()  == lastSavedFrameNo + 1)
                        {
                            CSFrame frame = savingFrames.Values.First();
                            TdrError.ErrorType ret = frame.pack(ref writeBuf, CSFrame.CURRVERSION);
                            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                            {
                                sdk.Logger.LogError("save frames pack error: " + ret);
                                // On a pack error the frame stays queued and packing stops; what
                                // was packed so far is still written.
                                break;
                            }
                            savingFrames.Remove(savingFrames.Keys.First());
                            lastSavedFrameNo++;
                        }
                        SaveAsyncResult = bufferStream.BeginWrite(writeBuf.getBeginPtr(), 0, writeBuf.getUsedSize(), SaveFrameCallback, bufferStream);
                    }
                }
            }
        }

        /// <summary>
        /// Save frame to file Asynchronous callback
        /// </summary>
        /// <param name="asyncResult"></param>
        public void OnSaveFrameCompletion(IAsyncResult asyncResult)
        {
            // The state object is the stream handed to BeginWrite; EndWrite completes that write
            // and raises any I/O error it hit.
            FileStream fs = asyncResult.AsyncState as FileStream;
            fs.EndWrite(asyncResult);
        }
        /// <summary>
        /// read saved frame to byte[]
        /// </summary>
        public void LoadSavedFrames()
        {
            // File layout: a four-byte room ID followed by CSFrames packed back to back. A file
            // for the current room is replayed into buffer as good frames and reopened for
            // appending, while a missing file, an unreadable header or a different room ID leads
            // to a fresh file holding only the current room ID.
            if (Config.ENABLE_BUFFERING)
            {
                if (File.Exists(bufferFileName))
                {
                    bufferStream = new FileStream(bufferFileName, FileMode.Open, FileAccess.Read);
                    BinaryReader reader = new BinaryReader(bufferStream);
                    uint prevRoomID = 0;
                    bool readSucc = true;
                    try
                    {
                        prevRoomID = reader.ReadUInt32();
                    }
                    catch(Exception e)
                    {
                        sdk.Logger.LogError(e.ToString());
                        readSucc = false;
                    }
                    // readSucc is false when the header could not be read, such as for a file
                    // shorter than four bytes; that case is handled like a different room.
                    if (readSucc && prevRoomID == sdk.RoomID.dwID)
                    {
                        byte[] bytes = reader.ReadBytes((int)bufferStream.Length - sizeof(uint));
                        reader.Close();
                        TdrReadBuf readBuf = new TdrReadBuf(ref bytes, bytes.Length);
                        // Frames are restored in file order, each one setting latestRecvedFrameNo
                        // and lastSavedFrameNo to its own number; an unpack error stops the replay
                        // and keeps the frames read so far.
                        while (readBuf.getLeftSize() > 0)
                        {
                            //unpack frame
                            CSFrame frame = new CSFrame();
                            TdrError.ErrorType unpackRet = frame.unpack(ref readBuf, CSFrame.CURRVERSION);
                            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
                            {
                                sdk.Logger.LogError("load frames unpack error: " + unpackRet);
                                break;
                            }
                            else
                            {
                                //store frame
                                FrameWrap wrap = new FrameWrap();
                                wrap.frame = frame;
                                wrap.resendCount = 0;
                                wrap.resendTime = 0;
                                buffer[frame.dwFrameNo] = wrap;
                                latestRecvedFrameNo = (int)frame.dwFrameNo;
                                lastSavedFrameNo = (int)frame.dwFrameNo;
                                if (Config.ENABLE_DEBUG)
                                {
                                    string visualContent = string.Empty;
                                    frame.visualize(ref visualContent, 0, '\n');
                                    sdk.Logger.LogDebug("read buffered frame" + visualContent);
                                }
                            }
                        }
                        // Loaded frames enter stockSize only at the next RefreshBufferStat, which
                        // runs in InputFrame and Output.
                        bufferStream.Close();
                        //切换为只写, 续写在已存的帧之后
                        bufferStream = new FileStream(bufferFileName, FileMode.Append, FileAccess.Write, FileShare.Read, 1024 * 20, true);
                    }
                    else
                    {
                        reader.Close();
                        bufferStream.Close();
                        //重新创建为只写
                        bufferStream = new FileStream(bufferFileName, FileMode.Create, FileAccess.Write, FileShare.Read, 1024 * 20, true);
                        byte[] roomIDBytes = BitConverter.GetBytes(sdk.RoomID.dwID);
                        //写入信息
                        bufferStream.Write(roomIDBytes, 0, sizeof(uint));
                    }
                }
                else
                {
                    //创建为只写
                    bufferStream = new FileStream(bufferFileName, FileMode.Create, FileAccess.Write, FileShare.Read, 1024 * 20, true);
                    byte[] roomIDBytes = BitConverter.GetBytes(sdk.RoomID.dwID);
                    //写入信息
                    bufferStream.Write(roomIDBytes, 0, sizeof(uint));
                }
            }
        }
        #endregion

        #region frame wrap operation
        /// <summary>
        /// refresh frame buffer statistics
        /// </summary>
        private void RefreshBufferStat()
        {
            // stockSize counts good entries from the head up to the first missing one, and the
            // snapshot splits the buffer into runs of equal Good value. Example: 5 and 6 good, 7
            // and 8 missing, 9 good give stockSize 2 and segments 5 to 6 valid, 7 to 8 not valid,
            // 9 to 9 valid, with totalFrame 5.
            long now = DateTime.Now.Ticks;
            stockSize = 0;
            bool backGood = true;
            bool backSegValid = false;
            /*
             * 缓冲区快照，包装数据段(连续的帧，是好的还是差的，初始位置，结束位置)
             * valid: Good（好的）
             * startIndex: 起始位置
             * endIndex；结束位置
             */
            BufferSnapshotSegment curSeg = new BufferSnapshotSegment(false);
            bufferSnapshot.Reset();
            //将缓冲器中的帧的状态都刷新一遍，从按帧号增加一帧一帧
            foreach (var p in buffer)
            {
                uint frame = p.Key;
                var SortedDictBufferItem = p.Value;
                bool Good = SortedDictBufferItem.Good;
                if (Good && backGood)
                {
                    //count continuous good frames from the head of the buffer
                    stockSize++;
                }
                else
                {
                    //buffer stock is missing at least one frame
                    backGood = false;
                }
                if (curSeg.Empty)
                {
                    curSeg.valid = Good;
                    curSeg.startIndex = frame;
                    curSeg.endIndex = frame;
                }
                else
                {
                    // backSegValid holds the previous entry's Good value, so a change closes the
                    // current segment and opens a new one.
                    if (Good != backSegValid)
                    {
                        bufferSnapshot.AddSegment(curSeg);
                        curSeg = new BufferSnapshotSegment(false);
                        curSeg.valid = Good;
                        curSeg.startIndex = frame;
                        curSeg.endIndex = frame;
                    }
                    else
                    {
                        curSeg.endIndex = frame;
                    }
                }
                backSegValid = Good;
            }
            // The last open segment is only added here, after the loop.
            if(curSeg.Empty == false)
            {
                bufferSnapshot.AddSegment(curSeg);
            }
        }

        /// <summary>
        /// fetch resend request
        /// </summary>
        public void FetchResendRequests(ref List<ResendRequest> requests)
        {
            // Walks the buffer in frame order, grouping neighbouring due placeholders into one
            // request and closing it at the first entry that is not due; for example, 5 to 7 due,
            // 8 good and 9 due give requests (5, 3) and (9, 1). Each due placeholder gets a new
            // deadline of now + rto and one more resendCount, so it is asked for again only after
            // another timeout. Requests are appended to the caller's list without clearing it.
            long now = DateTime.Now.Ticks;
            ResendRequest request = new ResendRequest();
            bufferModifier.Clear();
            foreach (var pair in buffer)
            {
                uint frame = pair.Key;
                var frameWrap = pair.Value;
                bool needResend = frameWrap.resendTime > 0 && now >= frameWrap.resendTime;

                if (needResend)
                {
                    //need to resend
                    if (request.count == 0)
                    {
                        //start a new request
                        request.start = frame;
                        request.count = 1;
                    }
                    else
                    {
                        request.count++;
                    }
                    var modifier = pair.Value;
                    modifier.resendTime = now + rto;
                    modifier.resendCount++;
                    bufferModifier[frame] = modifier;
                }
                else
                {
                    //not need resend
                    if (request.count > 0)
                    {
                        //end the request
                        requests.Add(request);
                        request = new ResendRequest();
                    }
                }
            }
            if (request.count > 0)
            {
                //end the request
                requests.Add(request);
            }
            foreach (var p in bufferModifier)
            {
                buffer[p.Key] = p.Value;
            }
            //force to ask for infinity frames resend while long time none received new frame
            long spend = DateTime.Now.Ticks;
            // 10,000,000 ticks is one second: with no frame received for that long, everything
            // after latestRecvedFrameNo is requested with a count of int.MaxValue, and the timer
            // restarts so this repeats at most once per second until frames arrive.
            if (spend - lastReceiveTimeForForceResend > 10000000)
            {
                ResendRequest forceRequest = new ResendRequest();
                forceRequest.start = (uint)(latestRecvedFrameNo + 1);
                forceRequest.count = int.MaxValue;
                lastReceiveTimeForForceResend = spend;
                requests.Add(forceRequest);
            }
        }

        /// <summary>
        /// A range to request again: count frame numbers beginning at start.
        /// </summary>
        public struct ResendRequest
        {
            public uint start;
            public uint count;
        }
        #endregion

        public void RecordFrameInterval(long interval)
        {
            deltaIntervals.Add(interval);
        }

        /// <summary>
        /// One run of buffer entries with the same Good value, from startIndex to endIndex
        /// inclusive; uint.MaxValue in both indices marks an empty segment.
        /// </summary>
        public struct BufferSnapshotSegment
        {
            public bool valid;
            public uint startIndex;
            public uint endIndex;
            /// <summary>
            /// Starts empty with valid false, whatever the argument.
            /// </summary>
            public BufferSnapshotSegment(bool v)
            {
                valid = false;
                startIndex = uint.MaxValue;
                endIndex = uint.MaxValue;
            }
            public bool Empty
            {
                get
                {
                    return startIndex == uint.MaxValue && endIndex == uint.MaxValue;
                }
            }
            /// <summary>
            /// Appends [*a-b*] for a received run and [ a-b ] for a missing one.
            /// </summary>
            public void ToString(StringBuilder sb)
            {
                if (valid)
                {
                    sb.Append("[*");
                    sb.Append(startIndex);
                    sb.Append('-');
                    sb.Append(endIndex);
                    sb.Append("*]");
                }
                else
                {
                    sb.Append("[ ");
                    sb.Append(startIndex);
                    sb.Append('-');
                    sb.Append(endIndex);
                    sb.Append(" ]");
                }
            }
        }

        /// <summary>
        /// totalFrame is the sum of segment lengths, endIndex - startIndex + 1 each, kept in step
        /// by AddSegment and Reset; the copy constructor copies the list, so a copy stays unchanged
        /// when RefreshBufferStat resets the original.
        /// </summary>
        public class BufferSnapshotWrap
        {
            public List<BufferSnapshotSegment> segments;
            public uint totalFrame;

            public BufferSnapshotWrap()
            {
                segments = new List<BufferSnapshotSegment>();
                totalFrame = 0;
            }

            public BufferSnapshotWrap(BufferSnapshotWrap other)
            {
                segments = new List<BufferSnapshotSegment>(other.segments);
                totalFrame = other.totalFrame;
            }

            public void Reset()
            {
                segments.Clear();
                totalFrame = 0;
            }

            public void AddSegment(BufferSnapshotSegment seg)
            {
                segments.Add(seg);
                totalFrame += seg.endIndex - seg.startIndex + 1;
            }
        }
    }
}
