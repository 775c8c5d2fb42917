/*
 * Captures one connection's state and converts it to and from TDR buffers. The state is a connect
 * tick count, nested RoomID and RelayAddr records, the user's own ID and seat, and a counted list
 * of room user IDs. byte[] entry points validate and wrap the array, then call wrapper overloads
 * that handle the fields in one fixed order. The nested records use their own pack, unpack, load
 * and visualize with the same cutVer. RoomUserID is bounded at 100 entries: pack and unpack move
 * only bRoomUserIDCount of them as one byte block, while load always reads 100. Every step stops
 * at its first error.
 */
using System;
using tsf4g_tdr_csharp;


namespace cs_relay
{
    public class ConnSnapshot: tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {

        /// <summary>
        /// The nested records are created here because every operation calls methods on them
        /// without null checks. RoomUserID starts with length 1, so pack accepts a count of at most
        /// 1 until a larger array is assigned.
        /// </summary>
        public ConnSnapshot()
        {
            stRoomID = new RoomID();
            stRelayAddr = new RelayAddr();
            RoomUserID = new uint[1];
        }


        public static readonly int CLASS_ID = 3;
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so once cutVer is clamped the too-small check
        /// never fires with these values.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            // Rejects a null or empty array, or a size beyond its length. This early return skips
            // the trace call that the other entry points make.
            if(buffer ==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success; a failed pack leaves usedSize as
            // the caller passed it.
            if ((int)TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                //update buffer
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            // 0 means current and larger values clamp down, e.g. 0 becomes 1 and 9 becomes 1. The
            // clamped value is also passed to the nested records.
            if(cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }


            if (BASEVERSION > cutVer)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The wire order is llConnectTicks, stRoomID, stRelayAddr, dwSelfUserID,
            // bSelfSeatIndex, bRoomUserIDCount, then the RoomUserID entries; unpack and load read
            // in this order.
            iRet = destBuf.writeInt64(llConnectTicks);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            // Nested records write into the same destBuf, advancing it, so their position in the
            // sequence matters.
            iRet = stRoomID.pack(ref destBuf, cutVer);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = stRelayAddr.pack(ref destBuf, cutVer);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwSelfUserID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = destBuf.writeUInt8(bSelfSeatIndex);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = destBuf.writeUInt8(bRoomUserIDCount);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            // Both limits are checked after the count byte has already been written, so a failure
            // here leaves that byte in destBuf. A count above 100 is rejected outright. A count
            // above the array length, e.g. 3 with the default one-element array, gives
            // TDR_ERR_VAR_ARRAY_CONFLICT.
            if(100 < bRoomUserIDCount )
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if(RoomUserID.Length < bRoomUserIDCount)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // A count of 0 writes nothing after the count byte.
            if(bRoomUserIDCount > 0)
            {
                int RoomUserIDSize;
                // Each uint takes 4 bytes, e.g. a count of 3 gives a 12-byte block.
                RoomUserIDSize = bRoomUserIDCount * 4;

                byte[] TdrBytesvalue = new byte[RoomUserIDSize];
                // Buffer.BlockCopy copies the raw bytes of the first count entries in the
                // machine's layout. covertBytesOrder is then applied with a 4-byte element width,
                // and the whole block goes out in one writeBytes call.
                Buffer.BlockCopy(RoomUserID, 0, TdrBytesvalue, 0, RoomUserIDSize);
                TdrBufUtil.covertBytesOrder(TdrBytesvalue, 4);

                iRet = destBuf.writeBytes(ref TdrBytesvalue, RoomUserIDSize);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpack failed, showing how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt64(ref llConnectTicks);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            // Nested records read from the same srcBuf and advance it, so they must sit at the
            // same place as in pack.
            iRet = stRoomID.unpack(ref srcBuf, cutVer);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = stRelayAddr.unpack(ref srcBuf, cutVer);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwSelfUserID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bSelfSeatIndex);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bRoomUserIDCount);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            // A count above 100 is rejected before any entries are read; the scalar fields before
            // it are already overwritten.
            if(100 < bRoomUserIDCount)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // The array is only grown, never shrunk. A count of 5 with length 1 allocates uint[5],
            // while a length-10 array is kept and entries from index count onward keep their
            // previous values.
            if(RoomUserID.Length< bRoomUserIDCount)
            {
                RoomUserID = new uint[bRoomUserIDCount];
            }

            if (bRoomUserIDCount > 0)
            {
                int RoomUserIDSize;
                RoomUserIDSize = bRoomUserIDCount * 4;


                // Entries are read as one count*4 byte block, passed through covertBytesOrder,
                // then copied into the uint array, mirroring pack's steps in reverse.
                byte[] TdrBytesvalue = new byte[RoomUserIDSize];
                iRet = srcBuf.readBytes(ref TdrBytesvalue, RoomUserIDSize);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }

                TdrBufUtil.covertBytesOrder(TdrBytesvalue, 4);
                Buffer.BlockCopy(TdrBytesvalue, 0, RoomUserID, 0, RoomUserIDSize);

                
                
            }
            

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // load calls disableEndian on srcBuf before reading, which unpack does not, and reads
            // nested records with their own load.
            srcBuf.disableEndian();

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt64(ref llConnectTicks);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = stRoomID.load(ref srcBuf, cutVer);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = stRelayAddr.load(ref srcBuf, cutVer);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwSelfUserID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bSelfSeatIndex);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            // Unlike unpack, load neither checks this count against 100 nor uses it to size the
            // read that follows.
            iRet = srcBuf.readUInt8(ref bRoomUserIDCount);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }


            // load uses a fixed layout. The array is grown to 100 if shorter, and exactly 100
            // uint32 values (400 bytes) are read one at a time, whatever bRoomUserIDCount says.
            if(RoomUserID.Length< 100)
            {
                RoomUserID = new uint[100];
            }

            for(int i=0; i<100; i++)
            {
                iRet = srcBuf.readUInt32(ref RoomUserID[i]);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }

            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            // The gathered text is handed back even if printing stopped on an error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // llConnectTicks and dwSelfUserID print in decimal, and the byte fields as two hex
            // digits, e.g. seat 3 as 0x03.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llConnectTicks]", "{0:d}", llConnectTicks);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            // A header line for the nested record is printed first; its own visualize then prints
            // its fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRoomID]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }


            // A negative indent is passed through unchanged; otherwise nested fields go one level
            // deeper, e.g. indent 2 becomes 3.
            if (0 > indent)
            {
                iRet = stRoomID.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stRoomID.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRelayAddr]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }


            if (0 > indent)
            {
                iRet = stRelayAddr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stRelayAddr.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSelfUserID]", "{0:d}", dwSelfUserID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSelfSeatIndex]", "0x{0:x2}", bSelfSeatIndex);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRoomUserIDCount]", "0x{0:x2}", bRoomUserIDCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            // The count is checked only here, after the scalar fields are already in destBuf.
            // Above 100, printing stops before the array.
            if(100 < bRoomUserIDCount )
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray writes the array's label and count, then the loop prints each of the
            // first count entries in decimal.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[RoomUserID]", (int)bRoomUserIDCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            for (int i = 0; i < bRoomUserIDCount; i++)
            {
                iRet = destBuf.sprintf("{0:d}", RoomUserID[i]);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            // One separator after all entries ends the array's output, including when the count is
            // 0.
            iRet = destBuf.sprintf("{0}", separator);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;

        }

        /// <summary>
        /// Validates size against the array and wraps it only to call the reader overload, whose
        /// result is returned unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// No size information exists for this type, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public long llConnectTicks;
        public RoomID stRoomID;
        public RelayAddr stRelayAddr;
        public uint dwSelfUserID;
        public byte bSelfSeatIndex;
        /// <summary>
        /// Up to 100. pack and unpack use it to decide how many RoomUserID entries to move, and
        /// load reads it but does not use it.
        /// </summary>
        public byte bRoomUserIDCount;
        /// <summary>
        /// Only the first bRoomUserIDCount entries are packed, unpacked and printed. The array may
        /// be longer than the count, and load fills 100 entries.
        /// </summary>
        public uint[] RoomUserID;

        public static int usereflection = 0;
    }
}
