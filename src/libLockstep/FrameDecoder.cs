/*
 * Packs bytes into a stream of 4-bit nibbles, high nibble first within each byte, and unpacks it
 * again; small values take one nibble and runs of zeros take two, so mostly-zero input shrinks.
 * Nibble 0 to 11 stands for that byte value, 12 x for 12 + x, 13 x for 28 + x, 14 h l for a byte
 * given as its two halves, and 15 x for x + 2 zero bytes. Both directions address nibble n as byte
 * n / 2, high half when n is even. An odd nibble count is padded with a final 15, which Decode
 * drops because no count nibble follows it.
 */
namespace libLockstep
{
    /// <summary>
    /// 帧压缩数据解码器
    /// </summary>
    class FrameDecoder
    {
        #region parse frame buffer
        public FrameDecoder()
        {
            
        }
        /// <summary>
        /// Returns the number of whole output bytes; outbuf must hold up to three nibbles per input
        /// byte, 1.5 times insize rounded up. Example: 0, 0, 0, 5 becomes nibbles 15 1 5 plus
        /// padding 15, i.e. bytes 0xF1 0x5F, returning 2.
        /// </summary>
        public static int Encode(byte[] inbuf, int insize, byte[] outbuf)
        {
            int outsize = 0;
            for(int i = 0; i < insize; ++i)
            {
                /*
                 * 按4位半字节编码：
                 * 0-11：直接表示相同数值
                 * 12,x：表示 12+x（12-27）
                 * 13,x：表示 28+x（28-43）
                 * 14,高4位,低4位：表示其余数值
                 * 15,x：表示 x+2 个连续的0
                 */
                if(inbuf[i] == 0)
                {
                    //encode continuous zero
                    int e;
                    // Scans at most 16 bytes past i, so one run covers 2 to 17 zeros, count nibble
                    // 0 to 15; a longer run continues as a new one, and a lone zero is written as
                    // nibble 0.
                    for(e = i + 1;e < insize && e < i + 17;e++)
                    {
                        if(inbuf[e] != 0)
                        {
                            break;
                        }
                    }
                    if(e - i == 1)
                    {
                        ZD_SET_CHAR(outsize, outbuf, 0);
                        outsize++;
                    }
                    else
                    {
                        ZD_SET_CHAR(outsize, outbuf, 15);
                        outsize++;
                        ZD_SET_CHAR(outsize, outbuf, e - i - 2);
                        outsize++;
                        // i lands on the last zero of the run; the loop increment then moves to
                        // the next byte.
                        i = e - 1;
                    }
                }
                else if(inbuf[i] < 12)
                {
                    ZD_SET_CHAR(outsize, outbuf, inbuf[i]);
                    outsize++;
                }
                else if(inbuf[i] < 12 + 16)
                {
                    ZD_SET_CHAR(outsize, outbuf, 12);
                    outsize++;
                    ZD_SET_CHAR(outsize, outbuf, (inbuf[i] - 12));
                    outsize++;
                }
                else if(inbuf[i] < 12 + 32)
                {
                    ZD_SET_CHAR(outsize, outbuf, 13);
                    outsize++;
                    ZD_SET_CHAR(outsize, outbuf, (inbuf[i] - 12 - 16));
                    outsize++;
                }
                else
                {
                    ZD_SET_CHAR(outsize, outbuf, 14);
                    outsize++;
                    ZD_SET_CHAR(outsize, outbuf, GET_CHAR_HIGH(inbuf[i]));
                    outsize++;
                    ZD_SET_CHAR(outsize, outbuf, GET_CHAR_LOW(inbuf[i]));
                    outsize++;
                }
            }
            ZD_END_CHAR(ref outsize, outbuf);
            return outsize / 2;
        }
        /// <summary>
        /// 解码，返回-1表示输出缓冲区不足
        /// </summary>
        /// <param name="inbuf"></param>
        /// <param name="offsetStart"></param>
        /// <param name="offsetEnd"></param>
        /// <param name="outbuf"></param>
        /// <returns></returns>
        public static int Decode(byte[] inbuf, int offsetStart, int offsetEnd, byte[] outbuf)
        {
            // offsetStart and offsetEnd are byte offsets into inbuf, end exclusive, doubled into
            // nibble indices. One nibble is read before any end check, so the range must be
            // non-empty; DecodeFrameBuff only calls this with a positive length. A code cut off by
            // the end of the range, such as the padding 15, produces nothing.
            int outsize = 0;
            /*
             * 按4位半字节解码，offsetStart/offsetEnd 为字节偏移
             */
            for (int i = offsetStart * 2; ;++i)
            {
                byte x;
                x = ZD_GET_CHAR(i, inbuf);
                if (x == 15)
                {
                    i++;
                    if (i >= offsetEnd * 2)
                    {
                        break;
                    }
                    byte count;
                    count = ZD_GET_CHAR(i, inbuf);
                    count += 2;
                    // Returns -1 as soon as output would pass the end of outbuf.
                    if (outsize + count > outbuf.Length)
                    {
                        return -1;
                    }
                    memset(outbuf, outsize, count);
                    outsize += count;
                }
                else if (x < 12)
                {
                    if (outsize >= outbuf.Length)
                    {
                        return -1;
                    }
                    outbuf[outsize++] = x;
                }
                else if (x == 12)
                {
                    if (outsize >= outbuf.Length)
                    {
                        return -1;
                    }
                    i++;
                    if (i >= offsetEnd * 2)
                    {
                        break;
                    }
                    outbuf[outsize++] = (byte)(12 + ZD_GET_CHAR(i, inbuf));
                }
                else if (x == 13)
                {
                    if (outsize >= outbuf.Length)
                    {
                        return -1;
                    }
                    i++;
                    if (i >= offsetEnd * 2)
                    {
                        break;
                    }
                    outbuf[outsize++] = (byte)(12 + 16 + ZD_GET_CHAR(i, inbuf));
                }
                else
                {
                    if (outsize >= outbuf.Length)
                    {
                        return -1;
                    }
                    i++;
                    if (i >= offsetEnd * 2)
                    {
                        break;
                    }
                    // The high half is set first and keeps the old low half until the next nibble
                    // replaces it; if input ends in between, the byte is not counted.
                    SET_CHAR_HIGH(ref outbuf[outsize], ZD_GET_CHAR(i, inbuf));
                    i++;
                    if (i >= offsetEnd * 2)
                    {
                        break;
                    }
                    SET_CHAR_LOW(ref outbuf[outsize], ZD_GET_CHAR(i, inbuf));
                    outsize++;
                }
                // Stops once the next nibble would be at or past the end of the range.
                if (i + 1 >= offsetEnd * 2)
                {
                    break;
                }
            }
            return outsize;
        }

        private static byte GET_CHAR_LOW(byte x)
        {
            return (byte)(x & 0xF);
        }

        private static byte GET_CHAR_HIGH(byte x)
        {
            return (byte)((x & 0xF0) >> 4);
        }

        private static void SET_CHAR_LOW(ref byte x, int value)
        {
            x = (byte)(x & 0xF0);
            x = (byte)(x + (byte)(value & 0xF));
        }

        private static void SET_CHAR_HIGH(ref byte x, int value)
        {
            x = (byte)(x & 0xF);
            x = (byte)(x + (byte)((value << 4) & 0xF0));
        }

        /// <summary>
        /// Each write keeps the other half of the byte, so outbuf needs no clearing: every byte's
        /// high nibble is written before its low one.
        /// </summary>
        private static void ZD_SET_CHAR(int index, byte[] buf, int value)
        {
            if (index % 2 == 1)
            {
                SET_CHAR_LOW(ref buf[index / 2], value);
            }
            else
            {
                SET_CHAR_HIGH(ref buf[index / 2], value);
            }
        }

        private static byte ZD_GET_CHAR(int index, byte[] buf)
        {
            if (index % 2 == 1)
            {
                return GET_CHAR_LOW(buf[index / 2]);
            }
            else
            {
                return GET_CHAR_HIGH(buf[index / 2]);
            }
        }

        private static void ZD_END_CHAR(ref int index, byte[] buf)
        {
            if (index % 2 == 1)
            {
                SET_CHAR_LOW(ref buf[index / 2], 15);
                index++;
            }
        }

        /// <summary>
        /// Zeroes count bytes from startIndex, clipped to the end of buf; Decode checks the space
        /// before calling.
        /// </summary>
        private static void memset(byte[] buf, int startIndex, int count)
        {
            for (int i = startIndex; i < buf.Length && i < startIndex + count; i++)
            {
                buf[i] = 0;
            }
        }
        #endregion
    }
}
